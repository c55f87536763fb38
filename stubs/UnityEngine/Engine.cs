// Stand-in for Unity 4's UnityEngine, the host the game's scripts run in: no physics and no drawing.
// This file holds the objects, the player loop (levels, frames, messages, coroutines, Invoke), Application, Time, Input
// and the small statics the scripts call. The start (example/) registers the levels and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Only this conversion treats a destroyed object as false; the class does not overload ==, so,
	/// unlike Unity, a destroyed object still compares unequal to null.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Takes effect at once, not at the end of the frame as in Unity; a destroyed component is
		/// only flagged and stays in its object's list, where GetComponent still returns it.
		/// </summary>
		public static void Destroy(Object o)
		{
			GameObject go = o as GameObject;
			o.destroyed = true;
			if (go != null)
				foreach (GameObject child in PlayerLoop.objects.ToArray())
					if (child.transform.IsChildOf(go.transform)) {
						child.destroyed = true;
						child.components.ForEach(c => c.destroyed = true);
						PlayerLoop.objects.Remove(child);
					}
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			PlayerLoop.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { activeSelf = value; } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public void SetActiveRecursively(bool value)
		{
			foreach (GameObject o in PlayerLoop.objects)
				if (o.transform.IsChildOf(transform))
					o.activeSelf = value;
		}

		/// <summary>
		/// Creates the component without running Awake, which waits for the next Wake at a level
		/// load or frame start; Unity calls Awake inside AddComponent on an active object.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Component[] GetComponents(Type type)
		{
			return components.FindAll(type.IsInstanceOfType).ToArray();
		}

		public static GameObject Find(string name)
		{
			return PlayerLoop.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		// Calls the method of that name, public or not, on every script of this object; a coroutine is started.
		public void SendMessage(string methodName, object value = null)
		{
			// A method name that no script has is skipped silently, where Unity's default logs an
			// error for a message with no receiver.
			if (activeInHierarchy)
				foreach (Component c in components.ToArray())
					if (c is MonoBehaviour)
						((MonoBehaviour)c).Message(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public Collider collider { get { return gameObject.collider; } }
		public Camera camera { get { return gameObject.camera; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Routine r = new PlayerLoop.Routine { owner = this, body = routine };
			PlayerLoop.routines.Add(r);
			PlayerLoop.Step(r);
		}

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.invokes.Add(new PlayerLoop.Routine { owner = this, method = methodName, until = Time.now + time });
		}

		public void CancelInvoke(string methodName)
		{
			PlayerLoop.invokes.RemoveAll(r => r.owner == this && r.method == methodName);
		}

		// As Unity does, an exception in a script is logged and the frame goes on.
		internal void Message(string methodName, object value = null)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try {
				IEnumerator routine = m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value }) as IEnumerator;
				if (routine != null)
					StartCoroutine(routine);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// The player loop: what Unity does each frame of 0.02 s.
	public static class PlayerLoop
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string method;
			public float until;
			public int frame;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Routine> invokes = new List<Routine>();
		internal static string pending;
		internal static bool inFrame;
		static int frameCount;

		// Unloads the level, has Application.loader build the new one, then wakes its scripts.
		internal static void Load(string name)
		{
			int index = Array.IndexOf(Application.levels, name);
			if (index < 0) {
				Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject o in objects.ToArray())
				Object.Destroy(o);
			routines.Clear();
			invokes.Clear();
			Application.loadedLevel = index;
			Application.loader(name);
			Wake();
		}

		// Awake, once, for the scripts on active objects that haven't had it.
		static void Wake()
		{
			Each(b => !b.awoken, b => b.awoken = true, "Awake");
		}

		static void Each(Predicate<MonoBehaviour> when, Action<MonoBehaviour> before, string message)
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (c is MonoBehaviour && o.activeInHierarchy && when((MonoBehaviour)c)) {
						before((MonoBehaviour)c);
						((MonoBehaviour)c).Message(message);
					}
		}

		static void Each(string message)
		{
			Each(b => b.enabled, b => { }, message);
		}

		internal static void Step(Routine r)
		{
			r.frame = frameCount;
			bool more;
			try {
				more = r.body.MoveNext();
			} catch (Exception e) {
				Debug.Log(e);
				more = false;
			}
			WaitForSeconds wait = more ? r.body.Current as WaitForSeconds : null;
			r.until = Time.now + (wait != null ? wait.seconds : 0);
			if (!more)
				routines.Remove(r);
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++)
				RunFrame();
		}

		static void RunFrame()
		{
			inFrame = true;
			frameCount++;
			Time.now += Time.deltaTime;
			// Advances by a fixed 0.02 s each frame, not by the wall clock as in Unity.
			Time.realtimeSinceStartup += 0.02f;
			Wake();
			Each(b => b.enabled && !b.started, b => b.started = true, "Start");
			if (Time.timeScale > 0)
				Each("FixedUpdate");
			Each("Update");
			foreach (Routine r in invokes.ToArray())
				if (r.until <= Time.now) {
					invokes.Remove(r);
					r.owner.Message(r.method);
				}
			foreach (Routine r in routines.ToArray())
				if (r.frame < frameCount && r.until <= Time.now)
					Step(r);
			Each("OnGUI");
			Input.Clear();
			inFrame = false;
			if (pending != null) {
				string name = pending;
				pending = null;
				Load(name);
			}
		}
	}

	public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android }
	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static int loadedLevel;
		public static bool hasQuit;
		// What the start registers: the levels by index, and what builds one by name.
		public static string[] levels = new string[0];
		public static Action<string> loader;

		// Within a frame the level loads at its end; outside one, at once.
		public static void LoadLevel(string name)
		{
			if (PlayerLoop.inFrame)
				PlayerLoop.pending = name;
			else
				PlayerLoop.Load(name);
		}

		public static void Quit()
		{
			hasQuit = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float realtimeSinceStartup;
		internal static float now;

		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// What the start sets holds for the next frame.
	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static List<string> buttons = new List<string>();
		public static List<KeyCode> keys = new List<KeyCode>();
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		public static bool GetButtonDown(string buttonName)
		{
			return buttons.Contains(buttonName);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return keys.Contains(key);
		}

		internal static void Clear()
		{
			axes.Clear();
			buttons.Clear();
			keys.Clear();
			touches = new Touch[0];
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory for the process only, and for ints alone, unlike Unity, which saves prefs
		/// to disk.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so AddComponent adds no required component, unlike Unity.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
