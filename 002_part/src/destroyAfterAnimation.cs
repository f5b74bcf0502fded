using UnityEngine;

public class destroyAfterAnimation : MonoBehaviour {

	private tk2dSpriteAnimator nachoAnim;
	
	public void onAnimationComplete() {
		Destroy(gameObject);
	}

	/// <summary>
	/// Main is not a Unity message, so the destroy callback is hooked only if something calls it.
	/// </summary>
	public void Main(){
		nachoAnim = GetComponent(typeof(tk2dSpriteAnimator)) as tk2dSpriteAnimator;
		nachoAnim.AnimationCompleted = (animator, clip) => onAnimationComplete();
	}
}
