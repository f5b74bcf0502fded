// Stand-in for the Unity engine's player loop: plays one frame of the scene (start, update, invokes,
// coroutines, delayed destroys, trigger messages) when its caller asks. Not part of the game.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer
		{
			public MonoBehaviour target;
			public string method;
			public IEnumerator routine;
			public Action action;
			public double due;
			public float repeat = -1;
			public int frame;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Timer> timers = new List<Timer>();
		internal static double time;
		private static int frameCount;
		private static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		/// <summary>
		/// Keeps a GameObject and its children out of the scene, as a prefab to Instantiate.
		/// </summary>
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			return go;
		}

		/// <summary>
		/// Empties the scene, the timers, the input and the in-memory PlayerPrefs.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			timers.Clear();
			touching.Clear();
			Input.touches.Clear();
			PlayerPrefs.values.Clear();
			Application.levelsLoaded.Clear();
		}

		public static void Frame(float deltaTime)
		{
			frameCount++;
			Time.deltaTime = deltaTime;
			time += deltaTime;
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour || !behaviour.gameObject.activeInHierarchy) continue;
				if (!behaviour.enabledCalled)
				{
					behaviour.enabledCalled = true;
					Send(behaviour, "OnEnable");
				}
				if (!behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour && behaviour.gameObject.activeInHierarchy) Send(behaviour, "Update");
			foreach (Timer timer in timers.ToArray())
			{
				if (timer.target != null && !timer.target) timers.Remove(timer);
				else if (timers.Contains(timer) && timer.frame < frameCount && timer.due <= time + 1e-5) Run(timer);
			}
			Triggers();
			Input.keysDown.Clear();
		}

		/// <summary>
		/// Sends OnApplicationQuit to the scene.
		/// </summary>
		public static void Quit()
		{
			foreach (MonoBehaviour behaviour in Behaviours()) Send(behaviour, "OnApplicationQuit");
		}

		private static void Run(Timer timer)
		{
			if (timer.routine != null) Step(timer);
			else
			{
				if (timer.repeat < 0) timers.Remove(timer);
				else timer.due += timer.repeat;
				if (timer.action != null) timer.action();
				else Send(timer.target, timer.method);
			}
		}

		internal static void Step(Timer timer)
		{
			if (!timer.routine.MoveNext())
			{
				timers.Remove(timer);
				return;
			}
			WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
			timer.due = time + (wait == null ? 0 : wait.seconds);
			timer.frame = frameCount;
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				if (go.inScene && go.activeInHierarchy)
					behaviours.AddRange(go.components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c));
			return behaviours;
		}

		internal static List<Collider> Colliders()
		{
			return objects.FindAll(go => go.inScene && go.activeInHierarchy && go.collider).ConvertAll(go => go.collider);
		}

		/// <summary>
		/// Calls a message by name, as the engine does; a Start or message that returns IEnumerator
		/// runs as a coroutine.
		/// </summary>
		internal static void Send(Component target, string message, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null || method.GetParameters().Length != args.Length) return;
			IEnumerator routine = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
			if (routine != null) ((MonoBehaviour)target).StartCoroutine(routine);
		}

		internal static void SendMessage(GameObject go, string message, params object[] args)
		{
			foreach (Component component in go.components.ToArray())
				if (component is MonoBehaviour) Send(component, message, args);
		}

		/// <summary>
		/// OnTriggerEnter and OnTriggerExit go to both sides when a trigger's bounds begin or stop
		/// overlapping another collider.
		/// </summary>
		private static void Triggers()
		{
			List<Collider> colliders = Colliders();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if ((colliders[i].isTrigger || colliders[j].isTrigger) && colliders[i].bounds.Overlaps(colliders[j].bounds))
						now.Add(Tuple.Create(colliders[i], colliders[j]));
			HashSet<Tuple<Collider, Collider>> before = touching;
			touching = now;
			foreach (Tuple<Collider, Collider> pair in now)
				if (!before.Contains(pair)) Touch(pair, "OnTriggerEnter");
			foreach (Tuple<Collider, Collider> pair in before)
				if (!now.Contains(pair) && pair.Item1 && pair.Item2) Touch(pair, "OnTriggerExit");
		}

		private static void Touch(Tuple<Collider, Collider> pair, string message)
		{
			SendMessage(pair.Item1.gameObject, message, pair.Item2);
			if (pair.Item2) SendMessage(pair.Item2.gameObject, message, pair.Item1);
		}
	}
}
