/*
 * Turns touches into jump and roll callbacks. watch must be called every frame; it does nothing
 * while paused and routes each touch by phase. Touches on the screen half matching
 * GameManager.hand count as jumps, the other half as rolls, and the top-right 30% corner is
 * ignored.
 */
using UnityEngine;

using System;

public class TouchListener : MonoBehaviour {

	public static void watch (){
		if (GameManager.paused) return;
		for (int i = 0; i < Input.touchCount; i++) {
			_watch(Input.GetTouch(i));
		}
	}
	
	public static void _watch (Touch touch){
		if(ignoredEventArea(touch.position)) return;
		
		if (touch.phase == TouchPhase.Began) {
			began(touch);
		} else if (touch.phase == TouchPhase.Moved) {
			moved(touch);
		} else if (touch.phase == TouchPhase.Stationary) {
			stationary(touch);
		} else if (touch.phase == TouchPhase.Ended) {
			ended(touch);
		} else if (touch.phase == TouchPhase.Canceled) {
			canceled(touch);
		}
	}
	
	[NonSerialized]
	public static bool allowNewJump;
	
	[NonSerialized]
	public static Action jump, pressing, roll;
	
	public static void began(Touch touch){
		if (!isJump(touch))	roll();
		else allowNewJump = true;
	}
	
	public static void moved(Touch touch){}
	
	public static void stationary(Touch touch){
		if (isJump(touch)){
			// allowNewJump makes a held touch fire jump only once. It is rearmed when a touch
			// ends, is cancelled, or begins on the jump side.
			if (allowNewJump){
				if(jump != null)	 jump();
					
				allowNewJump = false;
			}
			// pressing fires on each stationary frame while Jump.moveDirection.y is nonzero.
			if (Jump.moveDirection.y != 0){
				if (pressing != null)	pressing(); 
			}
		} else roll();
	}
	
	public static void ended(Touch touch){
		allowNewJump=true;
	}

	public static void canceled(Touch touch){
		allowNewJump=true;
	}
	
	public static bool isJump(Touch touch){
		// If hand is neither "Right" nor "Left", every touch counts as a roll.
		return ((GameManager.hand == "Right" && touch.position.x > Screen.width / 2) || (GameManager.hand == "Left" && touch.position.x < Screen.width / 2) );
	}
	
	public static bool isAction(Touch touch){
		return !isJump(touch);
	}
	
	public static bool ignoredEventArea(Vector2 eventPosition){
		return topRightArea(eventPosition);
	}
	
	public static bool topRightArea(Vector2 pos){
		Rect ignoredArea = new Rect(Screen.width * 0.7f, Screen.height * 0.7f, Screen.width * 0.3f, Screen.height * 0.3f);
		return (ignoredArea.Contains(pos));
	}
}
