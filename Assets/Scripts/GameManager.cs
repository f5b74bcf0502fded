using UnityEngine;

public class GameManager : MonoBehaviour {

	// World units per second that the scenery scrolls, scaled by each ParallaxScroller's speed.
	public static float speed = 10;
	public static float distance;
	public static bool paused;
	public static bool blinking;
	public static int playerLife;
	public static int currentGameNachos;
	public static int totalNachos;
	public static string hand;
	public static int sound;
	// The scene names in build order, so an index here is a level index.
	public static UnityScript.Lang.Array Scenes = new UnityScript.Lang.Array("menu", "loading/game", "game", "shop");

	static GameManager() {
		clearSettings();
	}

	public void Update () {
		TouchListener.watch();
		if (!paused && !PahCollision.runnedIntoPah) distance += speed * Time.deltaTime;
	}

	public static void decreaseLife(){
		if (playerLife > 0) playerLife--;
	}

	public static void persistConfig(){
		PlayerPrefs.SetString("Hand", hand);
		PlayerPrefs.SetInt("Sound", sound);
	}

	/// <summary>
	/// Resets the run and reloads the config and total nachos from PlayerPrefs.
	/// </summary>
	public static void clearSettings(){
		distance = 0;
		playerLife = 3;
		currentGameNachos = 0;
		paused = false;
		blinking = false;
		hand = PlayerPrefs.GetString("Hand", "Right");
		sound = PlayerPrefs.GetInt("Sound", 1);
		totalNachos = PlayerPrefs.GetInt("TotalNachos");
	}
}
