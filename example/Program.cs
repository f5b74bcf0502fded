// The start: plays the game scene (GameScene) on the engine stand-in in stubs/, with a held jump touch, a
// roll touch and a DownArrow, until the game is over; then quits. It prints what happens.
using System;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Runs at most 5000 frames of 0.02 s, 100 simulated seconds, and stops early once the game
	/// over bar is active.
	/// </summary>
	public static void Main()
	{
		GameScene scene = new GameScene();
		// PlayerPrefs loads the saved file on first use, so this shows what an earlier run saved.
		Console.WriteLine("best score saved before this run: " + PlayerPrefs.GetInt("BestScore"));
		CharacterController controller = (CharacterController)scene.hero.GetComponent(typeof(CharacterController));
		SpriteAnimator animator = (SpriteAnimator)scene.hero.GetComponent(typeof(SpriteAnimator));
		GameObject lastPlatform = null;
		// Values from the previous frame, so each event below prints only when it changes.
		bool grounded = true, rolling = false;
		int life = GameManager.playerLife, frame = 0, platforms = 0;
		for (; frame < 5000 && !scene.gameOverBar.active; frame++)
		{
			// A touch lasts only for the frame it is added in; Engine.Frame itself empties
			// keysDown after each frame.
			Input.touches.Clear();
			// One touch at x 600 held over frames 60 to 75, 0.32 s: Began, then Stationary, then
			// Ended.
			if (frame >= 60 && frame <= 75) Input.touches.Add(new Touch(600, 100, frame == 60 ? TouchPhase.Began : frame == 75 ? TouchPhase.Ended : TouchPhase.Stationary));
			if (frame == 150) Input.touches.Add(new Touch(200, 100, TouchPhase.Began));
			if (frame == 250) Input.keysDown.Add(KeyCode.DownArrow);
			Engine.Frame(0.02f);
			string at = string.Format("frame {0}, distance {1:0.0}: ", frame, GameManager.distance);
			// A change away from null is neither printed nor counted.
			if (PlatformCreator.lastPlatform != lastPlatform && lastPlatform != null)
			{
				Vector3 p = PlatformCreator.lastPlatform.transform.position;
				Console.WriteLine(at + "platform " + PlatformCreator.lastPlatform.name + string.Format(" made at x {0:0.0}, y {1:0.0}", p.x, p.y));
				platforms++;
			}
			lastPlatform = PlatformCreator.lastPlatform;
			if (controller.isGrounded != grounded)
				Console.WriteLine(at + (controller.isGrounded ? "Paquito lands" : Jump.moveDirection.y > 0 ? "Paquito jumps" : "Paquito falls"));
			grounded = controller.isGrounded;
			if (animator.IsPlaying("Roll") && !rolling) Console.WriteLine(at + "Paquito rolls");
			rolling = animator.IsPlaying("Roll");
			if (GameManager.playerLife != life) Console.WriteLine(at + "lives " + GameManager.playerLife + (animator.IsPlaying("Death") ? ", death plays" : ""));
			life = GameManager.playerLife;
		}
		Console.WriteLine(string.Format("game over after {0} frames: {1} platforms made, distance {2:0.0}, paused {3}", frame, platforms, GameManager.distance, GameManager.paused));
		Console.WriteLine("LastScore " + PlayerPrefs.GetInt("LastScore") + ", BestScore " + PlayerPrefs.GetInt("BestScore"));
		foreach (Component text in scene.gameOverBar.GetComponentsInChildren(typeof(TextMesh)))
			Console.WriteLine("game over bar " + text.name + ": " + ((TextMesh)text).text);
		// OnApplicationQuit reaches each active behaviour in the scene before Hand and Sound are
		// read back.
		Engine.Quit();
		Console.WriteLine("quit: Hand " + PlayerPrefs.GetString("Hand") + ", Sound " + PlayerPrefs.GetInt("Sound"));
	}
}
