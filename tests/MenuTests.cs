/*
 * Drive the menu-side scripts through whole engine frames and check what they show: the pause
 * button and its resume countdown, sound and hand settings kept in PlayerPrefs, the sliding menu
 * bar, scene switching with or without a loading scene, and nachos won or paid. Every test first
 * resets the engine, directly or through Play.Scene, then builds only the objects it needs and
 * reads back static GameManager fields, PlayerPrefs and displayed text.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PauseThenPlayCountsDownOnce()
	{
		Play.Scene();
		Play.Frames(1);
		updateGameManager button = Play.Get<updateGameManager>("PauseButton");
		button.pause();
		Assert.Equal("play", Play.Get<tk2dSprite>("PauseButton").spriteName);
		Assert.True(GameManager.paused);
		button.play();
		Assert.Equal("pause", Play.Get<tk2dSprite>("PauseButton").spriteName);
		Assert.False(GameManager.paused);
		TextMesh text = Play.Get<TextMesh>("CountDown");
		Assert.Equal("3", text.text);
		// 1.5 s of 0.1 s frames takes the count from 3 to 2; the second play() below must not
		// restart it, so each further second drops it by one and 3.5 s in all clears the text.
		Play.Frames(15, 0.1f);
		Assert.Equal("2", text.text);
		button.play();
		Assert.Equal("2", text.text);
		Play.Frames(10, 0.1f);
		Assert.Equal("1", text.text);
		Play.Frames(10, 0.1f);
		Assert.Equal("", text.text);
	}

	/// <summary>
	/// Builds a button whose FSM swaps between two states on FINISHED, each state naming the method
	/// run when it is entered.
	/// </summary>
	private static PlayMakerFSM Fsm(string state, string other, string enter, string otherEnter)
	{
		GameObject button = new GameObject("Button");
		PlayMakerFSM fsm = button.AddComponent<PlayMakerFSM>();
		fsm.ActiveStateName = state;
		fsm.transitions = new Dictionary<string, string> { { state + "/FINISHED", other }, { other + "/FINISHED", state } };
		fsm.enterMethods = new Dictionary<string, string> { { state, enter }, { other, otherEnter } };
		return fsm;
	}

	[Fact]
	public void SavedSoundOffMutesAtStart()
	{
		Engine.Reset();
		// The saved 0 has to win even though the FSM starts in SoundOn: one frame later it is
		// expected in SoundOff, with the listener paused and silent.
		PlayerPrefs.SetInt("Sound", 0);
		GameManager.clearSettings();
		PlayMakerFSM fsm = Fsm("SoundOn", "SoundOff", "soundOn", "soundOff");
		fsm.gameObject.AddComponent<toggleSound>();
		Play.Frames(1);
		Assert.Equal("SoundOff", fsm.ActiveStateName);
		Assert.Equal(0, GameManager.sound);
		Assert.True(AudioListener.pause);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void HandChosenInTheMenuSurvivesASceneSwitch()
	{
		Engine.Reset();
		GameManager.clearSettings();
		PlayMakerFSM fsm = Fsm("Right", "Left", "handRight", "handLeft");
		fsm.gameObject.AddComponent<toggleHand>();
		SceneLoader loader = fsm.gameObject.AddComponent<SceneLoader>();
		Play.Frames(1);
		Assert.Equal("Right", fsm.ActiveStateName);
		fsm.SendEvent("FINISHED");
		// Lives are lowered before the switch, so the check for 3 afterwards shows that
		// switchScene sets them back.
		GameManager.playerLife = 1;
		loader.switchScene();
		Assert.Equal("Left", PlayerPrefs.GetString("Hand"));
		Assert.Equal("Left", GameManager.hand);
		Assert.Equal(3, GameManager.playerLife);
	}

	[Fact]
	public void MenuBarSlidesUpAndBack()
	{
		Engine.Reset();
		toggleMenu menu = new GameObject("Menu").AddComponent<toggleMenu>();
		menu.btnBarTransform = new GameObject("Bar").transform;
		menu.menu = new GameObject("Items");
		menu.arrowUp = new GameObject("Up");
		menu.arrowDown = new GameObject("Down");
		menu.menu.SetActive(false);
		menu.arrowDown.SetActive(false);
		menu.speed = 2;
		Play.Frames(1);
		menu.switchIsReady();
		Assert.True(menu.menu.active && menu.arrowDown.active && !menu.arrowUp.active);
		// Ten 0.02 s frames at speed 2 bring the bar to a height between 11 and 13; the second
		// switch hides the items and returns it to between -2 and 0.
		Play.Frames(10);
		Assert.InRange(menu.btnBarTransform.position.y, 11, 13);
		menu.switchIsReady();
		Assert.True(!menu.menu.active && !menu.arrowDown.active && menu.arrowUp.active);
		Play.Frames(10);
		Assert.InRange(menu.btnBarTransform.position.y, -2, 0);
	}

	[Theory]
	[InlineData("game", true, new[] { "game (async)", "#1" })]
	[InlineData("shop", true, new[] { "shop (async)" })]
	[InlineData("game", false, new[] { "game" })]
	public void SwitchSceneLoadsTheLevelAndItsLoadingScene(string level, bool loadingScreen, string[] loaded)
	{
		Engine.Reset();
		SceneLoader loader = new GameObject("Loader").AddComponent<SceneLoader>();
		loader.myLevel = level;
		loader.loadingScreen = loadingScreen;
		loader.switchScene();
		// With a loading screen the level is recorded as an async load, and for game alone a #1
		// entry follows; without one the level loads directly.
		Assert.Equal(loaded, Application.levelsLoaded);
	}

	[Fact]
	public void LoadingSceneLoadsItsScene()
	{
		Engine.Reset();
		new GameObject("Loading").AddComponent<loadingScene>().scene = "game";
		Play.Frames(1);
		Assert.Equal(new[] { "game" }, Application.levelsLoaded);
	}

	[Fact]
	public void NachosAreWonOnceAndChargedOnceOutsideTheShop()
	{
		Engine.Reset();
		PlayerPrefs.SetInt("TotalNachos", 10);
		TotalNachosManeger nachos = new GameObject("Nachos").AddComponent<TotalNachosManeger>();
		nachos.nachosToWin = 5;
		nachos.nachosToLoose = 4;
		nachos.winNachos();
		nachos.winNachos();
		Assert.Equal(15, PlayerPrefs.GetInt("TotalNachos"));
		// Starting from 10, the second win adds nothing (15) and outside the shop only the first
		// charge of 4 counts (11); in the shop each charge counts, 11 to 7 to 3, and a charge of 3
		// with 3 left leaves the total unchanged.
		nachos.checkLooseNachos();
		nachos.checkLooseNachos();
		Assert.Equal(11, PlayerPrefs.GetInt("TotalNachos"));
		nachos.isShop = true;
		nachos.checkLooseNachos();
		nachos.checkLooseNachos();
		Assert.Equal(3, PlayerPrefs.GetInt("TotalNachos"));
		nachos.nachosToLoose = 3;
		nachos.checkLooseNachos();
		Assert.Equal(3, PlayerPrefs.GetInt("TotalNachos"));
	}
}
