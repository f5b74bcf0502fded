// Stand-in for the 2D sprite toolkit's sprites and sprite animator: only the members the game calls. A clip
// plays for its length; one that does not loop then stops and fires AnimationCompleted.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public Vector3 scale = new Vector3(1, 1, 1);
	/// <summary>
	/// The sprite it shows.
	/// </summary>
	public string spriteName;

	public void SetSprite(string name) { spriteName = name; }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dSpriteAnimationClip
{
	public string name;
	public float length;
	public bool loop;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public List<tk2dSpriteAnimationClip> clips = new List<tk2dSpriteAnimationClip>();
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	private tk2dSpriteAnimationClip playing;
	private float clipTime;

	public tk2dBaseSprite Sprite { get { return GetComponent(typeof(tk2dBaseSprite)) as tk2dBaseSprite; } }

	public tk2dSpriteAnimationClip GetClipByName(string name) { return clips.Find(clip => clip.name == name); }

	public void Play(tk2dSpriteAnimationClip clip)
	{
		playing = clip;
		clipTime = 0;
	}

	public void Stop() { playing = null; }

	public bool IsPlaying(string name) { return playing != null && playing.name == name; }

	public void Update()
	{
		if (playing == null || playing.loop) return;
		clipTime += Time.deltaTime;
		if (clipTime < playing.length) return;
		tk2dSpriteAnimationClip completed = playing;
		playing = null;
		if (AnimationCompleted != null) AnimationCompleted(this, completed);
	}
}
