// Stand-in for the Unity engine (UnityEngine): its value types and static services, only the members the
// game calls. Input, Screen and Camera.main are set by whoever plays the frames.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }

		internal bool Overlaps(Bounds other)
		{
			// Strict comparisons mean boxes that only touch at a face do not overlap, whereas
			// Unity's Bounds.Intersects counts touching.
			return min.x < other.max.x && other.min.x < max.x && min.y < other.max.y && other.min.y < max.y
				&& min.z < other.max.z && other.min.z < max.z;
		}
	}

	public static class Mathf
	{
		public static float Floor(float f) { return (float)Math.Floor(f); }
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		/// <summary>
		/// max is exclusive.
		/// </summary>
		public static int Range(int min, int max) { return random.Next(min, max); }

		/// <summary>
		/// Never returns max, whereas Unity's float Range can return it.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }

		public static float value { get { return (float)random.NextDouble(); } }
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public enum KeyCode { UpArrow, DownArrow }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;

		public Touch(float x, float y, TouchPhase phase)
		{
			position = new Vector2(x, y);
			this.phase = phase;
		}
	}

	public static class Input
	{
		public static List<Touch> touches = new List<Touch>();
		/// <summary>
		/// Keys pressed down in the next frame; emptied after it.
		/// </summary>
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Screen
	{
		public static int width, height;
	}

	public class Camera : Component
	{
		public static Camera main;
		public float orthographicSize, aspect;
	}

	/// <summary>
	/// Kept in memory; Save writes them to a file in the working folder that the next start reads.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";
		internal static Dictionary<string, string> values = Load();

		private static Dictionary<string, string> Load()
		{
			Dictionary<string, string> loaded = new Dictionary<string, string>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
					loaded[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
			return loaded;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			// Ints and strings share one map, so GetInt parses any stored text and GetString
			// returns an int's digits; Unity keeps the types apart and gives the default.
			return values.ContainsKey(key) && int.TryParse(values[key], out value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.ContainsKey(key) ? values[key] : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value.ToString(); }
		public static void SetString(string key, string value) { values[key] = value; }

		/// <summary>
		/// Values reach the file only when Save is called, whereas Unity also writes PlayerPrefs
		/// when the application quits.
		/// </summary>
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	/// <summary>
	/// No scene files exist: the levels asked for are recorded, and every level is streamed.
	/// </summary>
	public static class Application
	{
		public static List<string> levelsLoaded = new List<string>();

		public static void LoadLevel(string name) { levelsLoaded.Add(name); }
		public static void LoadLevel(int index) { levelsLoaded.Add("#" + index); }
		public static void LoadLevelAsync(string name) { levelsLoaded.Add(name + " (async)"); }
		public static float GetStreamProgressForLevel(string name) { return 1; }
	}

	/// <summary>
	/// A box on the transform's position, sized by its localScale.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;

		public Bounds bounds { get { return new Bounds { center = transform.position, size = transform.localScale }; } }
	}

	public class CharacterController : Collider
	{
		public bool isGrounded;

		/// <summary>
		/// Moves the transform; a fall stops on top of a solid collider under it, which grounds it.
		/// </summary>
		public void Move(Vector3 motion)
		{
			Bounds before = bounds;
			transform.position += motion;
			isGrounded = false;
			// Upward motion never collides, and sideways motion passes through solids; Unity's
			// CharacterController blocks in every direction.
			if (motion.y > 0) return;
			foreach (Collider other in Engine.Colliders())
			{
				Bounds now = bounds, ground = other.bounds;
				if (other == this || other.isTrigger || now.max.x <= ground.min.x || now.min.x >= ground.max.x) continue;
				if (before.min.y < ground.max.y - 0.01f || now.min.y > ground.max.y) continue;
				transform.position += new Vector3(0, ground.max.y - now.min.y, 0);
				isGrounded = true;
			}
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	/// <summary>
	/// Records what it plays.
	/// </summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop, playOnAwake, isPlaying;
		public float volume = 1;
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip oneShot) { played.Add(oneShot); }

		public void Play()
		{
			played.Add(clip);
			// isPlaying stays true until Stop, as no clip ever ends here; in Unity it turns false
			// when the clip finishes.
			isPlaying = true;
		}

		public void Stop() { isPlaying = false; }
	}

	public class AudioListener : Component
	{
		public static bool pause;
		public static float volume = 1;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Texture : Object { }

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Texture texture;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
