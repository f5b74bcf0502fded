// Test helpers: frames and touches played through the engine stand-in.
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	public static GameScene Scene()
	{
		Engine.Reset();
		return new GameScene();
	}

	public static void Frames(int count, float deltaTime = 0.02f)
	{
		for (int i = 0; i < count; i++) Engine.Frame(deltaTime);
	}

	/// <summary>
	/// One frame a phase, with a single touch at (x, y).
	/// </summary>
	public static void Touch(float x, float y, params TouchPhase[] phases)
	{
		foreach (TouchPhase phase in phases)
		{
			Input.touches.Add(new Touch(x, y, phase));
			Engine.Frame(0.02f);
			Input.touches.Clear();
		}
	}

	public static T Get<T>(string name) where T : Component
	{
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}
}
