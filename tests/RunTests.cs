/*
 * Play the full run scene: platform spawning, touch controls for each hand, death by falling or by
 * hitting Pah, saved scores, HUD text, blinking and one-shot sounds. Each test builds the scene
 * with Play.Scene, advances it with Play.Frames or Play.Touch, and reads static state on
 * GameManager, PlatformCreator, Jump and PahCollision next to the hero's components.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
	[Fact]
	public void PlatformLeavingTheTriggerMakesTheNextOne()
	{
		Play.Scene();
		Play.Frames(1);
		// The first frame registers p0; frames then run until a new platform replaces it as the
		// last one.
		Assert.Same(GameObject.Find("p0"), PlatformCreator.lastPlatform);
		while (PlatformCreator.lastPlatform.name == "p0") Play.Frames(1);

		GameObject made = PlatformCreator.lastPlatform;
		Assert.Same(GameObject.Find("Platforms").transform, made.transform.parent);
		Assert.Matches("^p[0-9]{4}$", made.name);
		// The new platform must begin at the creator collider's right edge, to three decimals, at
		// a height between -85 and 50.
		Assert.Equal(GameObject.Find("PlatformCreator").collider.bounds.max.x, made.collider.bounds.min.x, 3);
		Assert.InRange(made.transform.position.y, -84.999f, 49.999f);
		Assert.True(GameManager.distance > 0);
		Play.Frames(1);
		// One frame after it is made, its first child is expected at local x 5 and z -5.
		Assert.Equal(-5, made.transform.GetChild(0).localPosition.z);
		Assert.Equal(5, made.transform.GetChild(0).localPosition.x);
	}

	[Fact]
	public void RightHandJumpsOnceOnTheRightAndRollsOnTheLeft()
	{
		GameScene scene = Play.Scene();
		CharacterController controller = (CharacterController)scene.hero.GetComponent(typeof(CharacterController));
		Play.Frames(2);
		int takeOffs = 0, landings = 0;
		Input.touches.Add(new Touch(600, 100, TouchPhase.Began));
		for (int i = 0; i < 150; i++)
		{
			bool grounded = controller.isGrounded;
			Play.Frames(1);
			// Only the first frame sees Began; holding the touch as Stationary must give one
			// take-off and one landing, not repeated jumps.
			Input.touches[0] = new Touch(600, 100, TouchPhase.Stationary);
			if (grounded && !controller.isGrounded) takeOffs++;
			if (!grounded && controller.isGrounded) landings++;
		}
		Input.touches.Clear();
		Assert.Equal(1, takeOffs);
		Assert.Equal(1, landings);
		Assert.Equal(0, Jump.moveDirection.y);

		// A right-side touch near the top, then a left tap: the hero stays grounded and rolls,
		// roll is the only clip Paquito's source has played, and Track is hidden.
		Play.Touch(700, 400, TouchPhase.Began, TouchPhase.Stationary);
		Play.Touch(100, 400, TouchPhase.Began);
		Assert.True(controller.isGrounded);
		SpriteAnimator animator = (SpriteAnimator)scene.hero.GetComponent(typeof(SpriteAnimator));
		Assert.True(animator.IsPlaying("Roll"));
		Assert.Equal("roll", Play.Get<AudioSource>("Paquito").played.Single().name);
		Assert.False(GameObject.Find("Paquito").transform.Find("Track").active);
	}

	[Fact]
	public void LeftHandJumpsOnTheLeftAndRollsOnTheRight()
	{
		GameScene scene = Play.Scene();
		// With the left hand the sides swap: a touch at x 100 takes off, and after 100 frames to
		// land a tap at x 500 rolls.
		GameManager.hand = "Left";
		CharacterController controller = (CharacterController)scene.hero.GetComponent(typeof(CharacterController));
		Play.Frames(2);
		Play.Touch(100, 100, TouchPhase.Began, TouchPhase.Stationary);
		Assert.False(controller.isGrounded);
		Play.Frames(100);
		Play.Touch(500, 100, TouchPhase.Began);
		Assert.True(((SpriteAnimator)scene.hero.GetComponent(typeof(SpriteAnimator))).IsPlaying("Roll"));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(100000)]
	public void FallingKillsOnceThenScoresAreSaved(int bestBefore)
	{
		GameScene scene = Play.Scene();
		PlayerPrefs.SetInt("BestScore", bestBefore);
		Play.Frames(5);
		// Dropping the hero to y -101 kills him within 3 frames: lives reach 0, Death plays at z
		// -80 and the pause button is gone, while the game-over bar waits 80 more frames.
		scene.hero.transform.position = new Vector3(-30, -101, 0);
		Play.Frames(3);
		Assert.Equal(0, GameManager.playerLife);
		SpriteAnimator animator = (SpriteAnimator)scene.hero.GetComponent(typeof(SpriteAnimator));
		Assert.True(animator.IsPlaying("Death"));
		Assert.Equal(-80, scene.hero.transform.position.z);
		Assert.Null(GameObject.Find("PauseButton"));
		Assert.False(scene.gameOverBar.active);

		Play.Frames(80);
		Assert.Single(Play.Get<AudioSource>("Paquito").played);
		Assert.True(scene.gameOverBar.active);
		Assert.True(GameManager.paused);
		Assert.Equal((int)GameManager.distance, PlayerPrefs.GetInt("LastScore"));
		// With a best of 0 the run's distance becomes the best; with 100000 the old best stays.
		Assert.Equal(System.Math.Max(bestBefore, (int)GameManager.distance), PlayerPrefs.GetInt("BestScore"));
		Assert.Equal(PlayerPrefs.GetInt("BestScore").ToString(), Play.Get<TextMesh>("BestScore").text);
		Assert.Equal(PlayerPrefs.GetInt("LastScore").ToString(), Play.Get<TextMesh>("LastScore").text);
		Assert.Equal("0", Play.Get<TextMesh>("LastNacho").text);
	}

	[Fact]
	public void RunningIntoPahKillsFastWhereHeStands()
	{
		GameScene scene = Play.Scene();
		GameObject pah = new GameObject("Pah");
		pah.transform.position = new Vector3(-28, -10, 0);
		pah.AddComponent<Collider>().isTrigger = true;
		pah.AddComponent<PahCollision>();
		Play.Frames(10);
		// The distance read at the hit must equal the saved last score, so it stops growing once
		// Pah is hit; unlike a fall, FastDeath leaves the hero at z 0.
		float distance = GameManager.distance;
		Assert.True(PahCollision.runnedIntoPah);
		Assert.True(((SpriteAnimator)scene.hero.GetComponent(typeof(SpriteAnimator))).IsPlaying("FastDeath"));
		Assert.Equal(0, scene.hero.transform.position.z);
		Play.Frames(80);
		Assert.True(scene.gameOverBar.active);
		Assert.False(PahCollision.runnedIntoPah);
		Assert.Equal((int)distance, PlayerPrefs.GetInt("LastScore"));
	}

	[Fact]
	public void HudFollowsTheGameManager()
	{
		Play.Scene();
		PlayerPrefs.SetInt("BestScore", 42);
		Play.Frames(10);
		Assert.Equal("masc3", Play.Get<tk2dSprite>("LifeMask").spriteName);
		GameManager.decreaseLife();
		GameManager.currentGameNachos = 4;
		GameManager.totalNachos = 7;
		Play.Frames(1);
		// One lost life takes the mask from masc3 to masc2 and the Life text to 2.
		Assert.Equal("masc2", Play.Get<tk2dSprite>("LifeMask").spriteName);
		Assert.Equal(Mathf.Floor(GameManager.distance).ToString(), Play.Get<TextMesh>("Distance").text);
		string[] texts = { "Life", "Nacho", "NachoPause", "HudTotalNacho", "SignBest" };
		Assert.Equal(new[] { "2", "4", "4", "7", "42" }, texts.Select(name => Play.Get<TextMesh>(name).text));
	}

	[Fact]
	public void HeroBlinksThenShowsAndDropsOneShotSounds()
	{
		GameScene scene = Play.Scene();
		Play.Frames(1);
		SpriteAnimator animator = (SpriteAnimator)scene.hero.GetComponent(typeof(SpriteAnimator));
		animator.StartCoroutine(animator.blink(1));
		Play.Frames(3);
		Assert.True(GameManager.blinking);
		Assert.False(animator.isVisible());
		PlayerBehaviours.createAndPlayAudioSource(new AudioClip { length = 0.5f });
		// The one-shot source plays a 0.5 s clip, yet 1.06 s later it is still attached beside the
		// hero's own source; 0.6 s more and only the hero's remains.
		Play.Frames(53);
		Assert.False(GameManager.blinking);
		Assert.True(animator.isVisible());
		Assert.Equal(2, scene.hero.GetComponentsInChildren(typeof(AudioSource)).Length);
		Play.Frames(30);
		Assert.Single(scene.hero.GetComponentsInChildren(typeof(AudioSource)));
	}
}
