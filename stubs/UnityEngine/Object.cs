// Stand-in for the Unity engine (UnityEngine): Object, Component, MonoBehaviour, GameObject and Transform,
// with only the members the game calls. Not the engine; see Engine.cs for the frame it plays.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object obj) { return (object)obj != null && !obj.destroyed; }

		/// <summary>
		/// Takes effect at once here: the object is flagged, detached and dropped from the scene
		/// within this call, whereas Unity waits until the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!obj) return;
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component component = (Component)obj;
				component.gameObject.components.Remove(component);
				return;
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			foreach (Component component in go.components) component.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
			Engine.objects.Remove(go);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.timers.Add(new Engine.Timer { action = () => Destroy(obj), due = Engine.time + t });
		}

		/// <summary>
		/// Copies a GameObject, its components (field values copied) and its children into the scene.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here, since any other Object throws on the cast,
			// while Unity also clones components.
			return Copy((GameObject)original, null);
		}

		private static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name + (parent == null ? "(Clone)" : ""));
			copy.activeSelf = original.activeSelf;
			copy.transform.parent = parent;
			Transform from = original.transform, to = copy.transform;
			to.localPosition = from.localPosition;
			to.localScale = from.localScale;
			to.forward = from.forward;
			to.eulerAngles = from.eulerAngles;
			foreach (Component component in original.components)
			{
				if (component is Transform) continue;
				// A shallow field copy: references the original held to its own components or
				// children still point at the original, whereas Unity's Instantiate repoints them
				// to the clone.
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				MonoBehaviour behaviour = clone as MonoBehaviour;
				if (behaviour != null) behaviour.started = behaviour.enabledCalled = false;
				copy.components.Add(clone);
			}
			foreach (Transform child in from.children) Copy(child.gameObject, to);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public AudioSource audio { get { return GetComponent(typeof(AudioSource)) as AudioSource; } }
		public Collider collider { get { return GetComponent(typeof(Collider)) as Collider; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started, enabledCalled;

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.timers.Add(new Engine.Timer { target = this, method = methodName, due = Engine.time + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.timers.RemoveAll(timer => timer.target == this && timer.method == methodName);
		}

		/// <summary>
		/// Runs the routine to its first yield now; the frame resumes it after null (next frame) or
		/// WaitForSeconds.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Timer timer = new Engine.Timer { target = this, routine = routine };
			Engine.timers.Add(timer);
			Engine.Step(timer);
		}

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool prefab;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public Collider collider { get { return GetComponent(typeof(Collider)) as Collider; } }
		public bool active { get { return activeSelf; } set { SetActive(value); } }

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool inScene
		{
			get { return !destroyed && !prefab && (transform.parent == null || transform.parent.gameObject.inScene); }
		}

		/// <summary>
		/// Turning an object on runs OnEnable at once on the behaviours it brings into play.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			foreach (MonoBehaviour behaviour in GetComponentsInChildren(typeof(MonoBehaviour)))
			{
				// Deactivating only clears the flag so that OnEnable runs again later; no
				// OnDisable is sent, unlike Unity.
				if (!behaviour.gameObject.activeInHierarchy) behaviour.enabledCalled = false;
				else if (inScene && !behaviour.enabledCalled)
				{
					behaviour.enabledCalled = true;
					Engine.Send(behaviour, "OnEnable");
				}
			}
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = components.FindAll(type.IsInstanceOfType);
			foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.name == name && go.inScene && go.activeInHierarchy);
		}
	}

	/// <summary>
	/// Position is the parent's position plus localPosition; there is no rotation or parent scale.
	/// </summary>
	public class Transform : Component
	{
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// A separate field that Rotate and eulerAngles never change, whereas in Unity forward
		/// follows the rotation.
		/// </summary>
		public Vector3 forward = new Vector3(0, 0, 1);
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public Transform GetChild(int index) { return children[index]; }

		public Transform Find(string name) { return children.Find(child => child.name == name); }

		public void Translate(float x, float y, float z) { localPosition += new Vector3(x, y, z); }

		public void Rotate(float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }
	}
}
