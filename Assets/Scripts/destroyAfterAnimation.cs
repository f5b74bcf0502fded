using UnityEngine;

public class destroyAfterAnimation : MonoBehaviour {

	private tk2dSpriteAnimator nachoAnim;
	
	public void onAnimationComplete() {
		Destroy(gameObject);
	}

	/// <summary>
	/// Hooks the destroy callback at start.
	/// </summary>
	public void Start(){
		nachoAnim = GetComponent(typeof(tk2dSpriteAnimator)) as tk2dSpriteAnimator;
		nachoAnim.AnimationCompleted = (animator, clip) => onAnimationComplete();
	}
}
