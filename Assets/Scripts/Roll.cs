/*
 * Plays the roll animation from the down-arrow key, or from touch through the TouchListener.roll
 * callback that Start registers.
 */
using UnityEngine;

public class Roll : MonoBehaviour {

	public AudioClip sound;
	public Transform track;
	private CharacterController controller;
	private SpriteAnimator spriteAnimator;
	
	private bool touchCouldBeSwipe;
	private Vector2 touchStartPos;

	// Use this for initialization
	public void Start () {
		controller = GetComponent(typeof(CharacterController)) as CharacterController;
		spriteAnimator = GetComponent(typeof(SpriteAnimator)) as SpriteAnimator;
		TouchListener.roll = roll;
	}
	
	public void Update () {
		if (Input.GetKeyDown(KeyCode.DownArrow)) 	roll();
	}
	
	// roll
	public void roll() {
		// Ignores the request while airborne or while a roll is already playing.
		if (!controller.isGrounded || spriteAnimator.IsPlaying("Roll")) return;
		audio.Stop();
		audio.PlayOneShot(sound);
		
		// Hides the track object when a roll begins.
		if (track.active) track.active = false; 

		spriteAnimator.Play("Roll");
	}
}
