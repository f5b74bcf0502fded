// Part of the start, not of the game: builds the game scene on the engine stand-in (stubs/) and wires the
// fields as the scene would.
using UnityEngine;

/// <summary>
/// Builds the game scene in code and keeps hero and gameOverBar public so the caller can watch the
/// run through them.
/// </summary>
public class GameScene
{
	public GameObject hero, gameOverBar;

	public GameScene()
	{
		// Statics outlive any one scene, so they are reset before building; clearSettings leaves
		// runnedIntoPah alone, and while it is true GameManager stops adding distance.
		GameManager.clearSettings();
		PahCollision.runnedIntoPah = false;
		Screen.width = 800;
		Screen.height = 480;
		// The visible area is 2 × 60 = 120 units high and 120 × 800 / 480 = 200 units wide.
		Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
		Camera.main.orthographicSize = 60;
		Camera.main.aspect = 800f / 480;
		// Created first, so in every frame its Update, which calls TouchListener.watch, runs
		// before the hero's components update.
		GameObject manager = new GameObject("GameManager");
		manager.AddComponent<GameManager>();
		manager.AddComponent<savePlayerPrefs>();

		GameObject platforms = Box("Platforms", null, 0, 0, 1, 1);
		platforms.AddComponent<ParallaxScroller>().speed = 1;
		// p0 spans x -50 to 250 with its top at y -15, exactly where the hero's feet start, and
		// already reaches into the creator trigger at x 235 to 245, so that pair enters on the
		// first frame.
		Box("p0", platforms.transform, 100, -20, 300, 10).AddComponent<Collider>();
		// Flagged as a prefab, it stays out of updates, triggers and Find until Instantiate copies
		// it.
		GameObject gamePlay = Engine.Prefab(new GameObject("Nachos"));
		gamePlay.transform.position = new Vector3(5, 10, 0);
		GameObject trigger = Box("PlatformCreator", null, 240, 0, 10, 400);
		trigger.AddComponent<Collider>().isTrigger = true;
		PlatformCreator creator = trigger.AddComponent<PlatformCreator>();
		creator.minWidthDistance = 8;
		creator.maxWidthDistance = 20;
		creator.minHeightDistance = -10;
		creator.maxHeightDistance = 20;
		creator.platformPrefabs = new[] { Platform("platformA", 60, gamePlay), Platform("platformB", 90, gamePlay) };

		// PahCollision matches on the name Paquito, so it must stay; the box spans x -33 to -27
		// and y -15 to -5.
		hero = Box("Paquito", null, -30, -10, 6, 10);
		hero.AddComponent<CharacterController>();
		hero.AddComponent<AudioSource>();
		// Must come after hero is assigned, because Animator parents each part to hero.transform.
		Animator("Body", clip("Run", 0.5f, true), clip("Roll", 0.5f, false), clip("Death", 1, false), clip("FastDeath", 0.5f, false));
		Animator("FaceExpression", clip("Sense", 0.5f, false));
		// One Track transform, shared by Roll and gameOverListener.
		Transform track = new GameObject("Track").transform;
		track.parent = hero.transform;
		hero.AddComponent<Jump>();
		Roll roll = hero.AddComponent<Roll>();
		roll.sound = new AudioClip { name = "roll", length = 0.3f };
		roll.track = track;
		hero.AddComponent<SpriteAnimator>();

		gameOverBar = new GameObject("GameOverBar");
		gameOverTextUpdate texts = gameOverBar.AddComponent<gameOverTextUpdate>();
		texts.textLastScore = Text("LastScore", gameOverBar);
		texts.textBestScore = Text("BestScore", gameOverBar);
		texts.textLastNacho = Text("LastNacho", gameOverBar);
		texts.textTotalNacho = Text("TotalNacho", gameOverBar);
		// Hidden only after its texts are parented, so they go inactive with it; activating it
		// later sends OnEnable at once, and the caller ends its loop on that.
		gameOverBar.SetActive(false);
		GameObject countDown = new GameObject("CountDown");
		countDown.AddComponent<TextMesh>();
		countDown.AddComponent<CountDown>();
		GameObject pauseButton = new GameObject("PauseButton");
		pauseButton.AddComponent<tk2dSprite>();
		pauseButton.AddComponent<updateGameManager>().countDownText = countDown;
		gameOverListener listener = hero.AddComponent<gameOverListener>();
		listener.paquitoTransform = hero.transform;
		listener.deathAudio = new[] { new AudioClip { name = "death1", length = 1 }, new AudioClip { name = "death2", length = 1.5f } };
		listener.track = track;
		listener.GameOverBar = gameOverBar;
		listener.pauseController = new GameObject("PauseController").AddComponent<WelnoVan.PauseController>();
		listener.pauseButton = pauseButton;

		GameObject hud = new GameObject("HUD");
		textUpdater hudTexts = hud.AddComponent<textUpdater>();
		hudTexts.textDistance = Text("Distance", hud);
		hudTexts.textLife = Text("Life", hud);
		hudTexts.textNacho = Text("Nacho", hud);
		hudTexts.textNachoPause = Text("NachoPause", hud);
		hudTexts.textTotalNacho = Text("HudTotalNacho", hud);
		hud.AddComponent<SignBestTextUpdater>().textBestScore = Text("SignBest", hud);
		GameObject lifeMask = new GameObject("LifeMask");
		lifeMask.AddComponent<tk2dSprite>();
		lifeMask.AddComponent<updateLifeMask>();
	}

	public static tk2dSpriteAnimationClip clip(string name, float length, bool loop)
	{
		return new tk2dSpriteAnimationClip { name = name, length = length, loop = loop };
	}

	/// <summary>
	/// Parenting under the given object lets GetComponentsInChildren on that object find the text.
	/// </summary>
	public static TextMesh Text(string name, GameObject parent)
	{
		GameObject text = new GameObject(name);
		text.transform.parent = parent.transform;
		return text.AddComponent<TextMesh>();
	}

	/// <summary>
	/// Parent is set before position, so x and y are world coordinates; the depth scale of 400
	/// makes all boxes overlap in z, which leaves overlap tests to x and y.
	/// </summary>
	private static GameObject Box(string name, Transform parent, float x, float y, float width, float height)
	{
		GameObject box = new GameObject(name);
		box.transform.parent = parent;
		box.transform.position = new Vector3(x, y, 0);
		box.transform.localScale = new Vector3(width, height, 400);
		return box;
	}

	private static GameObject Platform(string name, float width, GameObject gamePlay)
	{
		// Kept out of the scene, so only its Instantiate copies, each carrying the collider and
		// creator, take part.
		GameObject platform = Engine.Prefab(Box(name, null, 0, 0, width, 10));
		platform.AddComponent<Collider>();
		platform.AddComponent<PlatformGamePlayCreator>().platformGamePlayPrefabs = new[] { gamePlay };
		return platform;
	}

	private void Animator(string name, params tk2dSpriteAnimationClip[] clips)
	{
		GameObject part = new GameObject(name);
		part.transform.parent = hero.transform;
		part.AddComponent<tk2dSprite>();
		part.AddComponent<tk2dSpriteAnimator>().clips.AddRange(clips);
	}
}
