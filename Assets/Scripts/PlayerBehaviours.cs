/*
 * Static helpers that attach a fresh AudioSource to the object named "Paquito" and play a clip on
 * it, either once or in a loop.
 */
using UnityEngine;

public class PlayerBehaviours : MonoBehaviour {

	private CharacterController controller;
	private Jump jumpComponent;

	public static void createAndPlayAudioSource(AudioClip clip){
		AudioSource audioSource = GameObject.Find("Paquito").AddComponent(typeof(AudioSource)) as AudioSource;
		audioSource.clip = clip;
		audioSource.loop = false;
		audioSource.playOnAwake = false;
		audioSource.volume = 1;
		audioSource.PlayOneShot (clip);
		
		// Removes the one-shot source one second after the clip's length.
		Destroy(audioSource, (clip.length+1));
	}
	
	public static AudioSource createAndPlayAudioSourceLoop(AudioClip clip){
		AudioSource audioSource = GameObject.Find("Paquito").AddComponent(typeof(AudioSource)) as AudioSource;
		audioSource.clip = clip;
		audioSource.loop = true;
		audioSource.playOnAwake = false;
		audioSource.volume = 1;
		audioSource.Play();
		
		// The looping source is returned so the caller can stop or remove it, since nothing here
		// does.
		return audioSource;
	}

}
