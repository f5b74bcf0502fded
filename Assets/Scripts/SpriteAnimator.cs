/*
 * Drives every tk2d sprite animator in the children as one character. It plays a clip on each
 * child that has it, checks playback, and blinks by setting every child's alpha. Start must run
 * first, since it caches the animators and the "FaceExpression" child.
 */
using UnityEngine;
using System.Collections;

public class SpriteAnimator : MonoBehaviour {
	
	private Component[] allChildren;
	private tk2dSpriteAnimator faceExpressionAnimator;

	public void  Start () {
		allChildren = gameObject.GetComponentsInChildren(typeof(tk2dSpriteAnimator));
		faceExpressionAnimator = transform.Find("FaceExpression").GetComponent(typeof(tk2dSpriteAnimator)) as tk2dSpriteAnimator;
	}
	
	public void Play(string clip){
		foreach(tk2dSpriteAnimator item in allChildren){
			if (item.GetClipByName(clip) != null){
				item.Stop();
				item.Play(item.GetClipByName(clip));
			}
		}
	}
	
	public bool IsPlaying(string clip){
		foreach(tk2dSpriteAnimator item in allChildren){
			// Answers from the first child that owns the clip.
			if (item.GetClipByName(clip) != null)
				return item.IsPlaying(clip);
		}
		return false;
	}

	public void playSense(){
		faceExpressionAnimator.Play(faceExpressionAnimator.GetClipByName("Sense"));
	}

	/// <summary>
	/// This is a coroutine, so it must be started with StartCoroutine. GameManager.blinking stays
	/// true for the given seconds while visibility flips every 0.1 s.
	/// </summary>
	public IEnumerator blink(float time){
		GameManager.blinking = true;
		InvokeRepeating ("toggleVisibility", 0, 0.1F);
		yield return new WaitForSeconds(time);
		GameManager.blinking = false;
		CancelInvoke("toggleVisibility");
		visible(); // salva imagem ser deixada invisivel, caso 'blink' acabe na parte invisivel do ciclo
	}

	public void toggleVisibility(){
		if( isVisible() )	invisible();
		else 				visible();
	}
	
	public bool isVisible(){
		// Visibility is judged only by the first animator's sprite alpha.
		var firstPlayerPlaneSpriteAnimator = (tk2dSpriteAnimator) allChildren[0];
		return ( firstPlayerPlaneSpriteAnimator.Sprite.color.a != 0 );
	}

	public void visible(){
		foreach(tk2dSpriteAnimator item in allChildren){
			Color color = item.Sprite.color;
			color.a = 1;
			item.Sprite.color = color;
		}
	}

	public void invisible(){
		foreach(tk2dSpriteAnimator item in allChildren){
			Color color = item.Sprite.color;
			color.a = 0;
			item.Sprite.color = color;
		}
	}
}
