/*
 * Check camera following and zoom, text that rescales with the zoom, scenery effects and
 * screen-layout helpers. Apart from the camera test, which uses Play.Scene, each test resets the
 * engine, builds just the objects involved and runs frames until the effect shows.
 */
using UnityEngine;
using Xunit;

public class SceneryTests
{
	[Fact]
	public void CameraKeepsItsOffsetAndZoomsWithTheJump()
	{
		GameScene scene = Play.Scene();
		cameraTargeting targeting = Camera.main.gameObject.AddComponent<cameraTargeting>();
		targeting.target = scene.hero.transform;
		Camera.main.transform.position = new Vector3(0, 0, -100);
		cameraZoom zoom = Camera.main.gameObject.AddComponent<cameraZoom>();
		zoom.paquito = scene.hero.transform;
		zoom.zoom = 0.01f;
		Play.Frames(2);
		Play.Touch(600, 100, TouchPhase.Began, TouchPhase.Stationary);
		float highest = 0;
		for (int i = 0; i < 300; i++)
		{
			Play.Frames(1);
			highest = System.Math.Max(highest, Camera.main.orthographicSize);
			// Through the jump the size must stay strictly between 60 and 120, pass 60 at some
			// point and end within 0.1 of 60.
			Assert.InRange(Camera.main.orthographicSize, 60.0001f, 119.9999f);
		}
		Assert.True(highest > 60);
		Assert.InRange(Camera.main.orthographicSize, 60.0001f, 60.1f);
		scene.hero.transform.position = new Vector3(7, 50, 0);
		Play.Frames(1);
		// Hero at (7, 50) puts the camera at (37, 60) with z kept at -100, an offset of 30 in x
		// and 10 in y.
		Assert.Equal(new Vector3(37, 60, -100), Camera.main.transform.position);

		Transform text = new GameObject("Text").transform;
		text.localScale = new Vector3(2, 3, 1);
		text.gameObject.AddComponent<updateTextScale>();
		Camera.main.orthographicSize = 120;
		Play.Frames(1);
		// Raising orthographicSize to 120 doubles x and y, from 2 and 3 to 4 and 6, while z stays
		// 1.
		Assert.Equal(new Vector3(4, 6, 1), text.localScale);
	}

	[Fact]
	public void ScatterLightFadesAndGrowsThenHidesReset()
	{
		Engine.Reset();
		GameObject light = new GameObject("Light");
		tk2dSprite sprite = light.AddComponent<tk2dSprite>();
		light.AddComponent<ScatterLight>();
		Play.Frames(10, 0.05f);
		// After 0.5 s the light has partly faded and grown; by 1.25 s it is hidden, with alpha and
		// scale back at 1 for the next showing.
		Assert.True(sprite.color.a < 1 && sprite.scale.x > 1);
		Play.Frames(15, 0.05f);
		Assert.False(light.active);
		Assert.Equal(1, sprite.color.a);
		Assert.Equal(new Vector3(1, 1, 1), sprite.scale);

		// At 100 fps the fade still takes about a second.
		light.SetActive(true);
		Play.Frames(120, 0.01f);
		Assert.False(light.active);
	}

	[Fact]
	public void AnimationEndDestroysItsObject()
	{
		Engine.Reset();
		GameObject nacho = new GameObject("Nacho");
		tk2dSpriteAnimator animator = nacho.AddComponent<tk2dSpriteAnimator>();
		animator.clips.Add(GameScene.clip("Take", 0.5f, false));
		nacho.AddComponent<destroyAfterAnimation>();
		Play.Frames(1);
		animator.Play(animator.GetClipByName("Take"));
		// 30 frames of 0.02 s pass the 0.5 s non-looping clip, so the animator's Update fires
		// AnimationCompleted and the object is expected gone.
		Play.Frames(30);
		Assert.Null(GameObject.Find("Nacho"));
	}

	[Fact]
	public void DestroyTriggerSparesOnlyPaquito()
	{
		Engine.Reset();
		GameObject area = new GameObject("Area");
		area.transform.localScale = new Vector3(100, 100, 100);
		area.AddComponent<Collider>().isTrigger = true;
		area.AddComponent<Destroy>();
		GameObject hero = new GameObject("Paquito"), rock = new GameObject("Rock");
		hero.AddComponent<Collider>();
		rock.AddComponent<Collider>();
		Play.Frames(1);
		// Both start at the area's position and move to x -200 in the same frame; only Rock is
		// expected destroyed.
		hero.transform.position = rock.transform.position = new Vector3(-200, 0, 0);
		Play.Frames(1);
		Assert.NotNull(GameObject.Find("Paquito"));
		Assert.Null(GameObject.Find("Rock"));
	}

	[Fact]
	public void UpAndDownTurnsAtItsLimits()
	{
		Engine.Reset();
		upAndDown bird = new GameObject("Bird").AddComponent<upAndDown>();
		bird.speed = 10;
		bird.maxY = 4.5f;
		bird.minY = 0.5f;
		// At speed 10 and 0.1 s frames the bird moves one unit a frame; after passing a limit (5
		// above 4.5, 0 below 0.5) it holds one frame, then heads back.
		foreach (float y in new float[] { 1, 2, 3, 4, 5, 5, 4, 3, 2, 1, 0, 0, 1 })
		{
			Play.Frames(1, 0.1f);
			Assert.Equal(y, bird.transform.position.y, 3);
		}
	}

	[Fact]
	public void TexturePlacedByPercentOfTheScreen()
	{
		Engine.Reset();
		Screen.width = 800;
		Screen.height = 480;
		GameObject button = new GameObject("Button");
		GUITexture texture = button.AddComponent<GUITexture>();
		ScreenTexturePlacement placement = button.AddComponent<ScreenTexturePlacement>();
		placement.pixelInset = new Vector2(50, 25);
		placement.percent = true;
		Play.Frames(1);
		// As percentages, 50 of the 800 pixel width gives x 400 and 25 of the 480 pixel height
		// gives y 120.
		Assert.Equal(new Rect(400, 120, 0, 0), texture.pixelInset);
	}

	[Theory]
	[InlineData(1.78f, 1.48f)]
	[InlineData(1.5f, 1.25f)]
	[InlineData(1.33f, 1.12f)]
	public void ScalePickedByCameraAspect(float aspect, float scale)
	{
		Engine.Reset();
		Camera.main = new GameObject("Camera").AddComponent<Camera>();
		Camera.main.aspect = aspect;
		GameObject logo = new GameObject("Logo");
		logo.AddComponent<scaleAccordingWithResolution>().constrainProportions = true;
		// With constrainProportions x and y get the same scale for the new camera's aspect, and z
		// stays 1.
		Play.Frames(1);
		Assert.Equal(new Vector3(scale, scale, 1), logo.transform.localScale);
	}

	[Fact]
	public void TutorialSwapsHintsForTheLeftHandAndHides()
	{
		Engine.Reset();
		PlayerPrefs.SetString("Hand", "Left");
		GameObject tuts = new GameObject("Tuts");
		tuts.AddComponent<Tuts>();
		GUITexture jump = GameScene.Text("Jump", tuts).gameObject.AddComponent<GUITexture>();
		GUITexture roll = GameScene.Text("Roll", tuts).gameObject.AddComponent<GUITexture>();
		jump.pixelInset = new Rect(600, 10, 50, 50);
		roll.pixelInset = new Rect(100, 10, 50, 50);
		Play.Frames(2);
		// With Left saved, the Jump and Roll hints trade screen positions; the tutorial then hides
		// within about 2 s.
		Assert.Equal(new Rect(100, 10, 50, 50), jump.pixelInset);
		Assert.Equal(new Rect(600, 10, 50, 50), roll.pixelInset);
		Assert.True(tuts.active);
		Play.Frames(100);
		Assert.False(tuts.active);
	}
}
