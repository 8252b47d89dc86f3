// Stand-in for the Unity engine, which can't run here: only the members that the scripts in src/ call,
// and Engine, the little plumbing with which the example plays Unity's part (load a scene, run frames,
// press a key). It renders nothing and plays no sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Removes only a GameObject, at once, together with its coroutines; Unity defers
		/// destruction to the end of the frame and also removes a component passed to it.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject go = obj as GameObject;
			if (go != null) {
				Engine.objects.Remove (go);
				Engine.routines.RemoveAll (r => r.owner.gameObject == go);
			}
		}
	}

	public class GameObject : Object {
		bool active = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
		}
		public bool activeSelf { get { return active; } }
		public void SetActive (bool value) { active = value; }
		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		// No Transform hierarchy: an object's own components stand for its children's.
		public T[] GetComponentsInChildren<T> () { return components.OfType<T> ().ToArray (); }
		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.active && o.name == name);
		}
		public void SendMessage (string methodName) {
			bool received = false;
			foreach (MonoBehaviour script in GetComponentsInChildren<MonoBehaviour> ()) {
				received |= Engine.Call (script, methodName);
			}
			if (!received) {
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print (object message) { Debug.Log (message); }
		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (new Engine.Routine { owner = this, routine = routine });
		}
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Application {
		public static string loadedLevelName = "";
		public static void LoadLevel (string name) { Engine.pendingLevel = name; }
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for the run, unlike Unity, which keeps PlayerPrefs on disk
		/// between runs.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) {
			int value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void DeleteKey (string key) { values.Remove (key); }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Mathf {
		public static int Max (int a, int b) { return Math.Max (a, b); }
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) { return Engine.keyDown == key; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class AudioSource : Behaviour {
		/// <summary>
		/// A plain field that only Stop clears; in Unity isPlaying is read-only and turns false by
		/// itself when the clip ends.
		/// </summary>
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.ContainsKey (name) && bools[name]; }
	}

	public class Camera : Behaviour {
	}

	public class Sprite : Object {
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	/// <summary>
	/// The frame loop: Update of every script, then the coroutines that are due, then a pending scene
	/// load, which builds the scene through sceneBuilder and calls Awake and Start of its scripts.
	/// </summary>
	public static class Engine {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double until;
		}
		public const float frameTime = 0.1f;
		public static Action<string> sceneBuilder;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Routine> routines = new List<Routine> ();
		internal static string pendingLevel;
		internal static KeyCode? keyDown;
		static double time;

		public static void PressKey (KeyCode key) { keyDown = key; }

		public static void Run (float seconds) {
			for (int frame = (int) Math.Round (seconds / frameTime); frame > 0; frame--) {
				Frame ();
			}
		}

		public static void Frame () {
			time += frameTime * Time.timeScale;
			foreach (MonoBehaviour script in Scripts ()) {
				Call (script, "Update");
			}
			foreach (Routine r in routines.ToArray ()) {
				if (routines.Contains (r) && time >= r.until - 1e-6) {
					Resume (r);
				}
			}
			keyDown = null;
			if (pendingLevel != null) {
				Load ();
			}
		}

		static void Load () {
			objects.Clear ();
			routines.Clear ();
			Application.loadedLevelName = pendingLevel;
			pendingLevel = null;
			sceneBuilder (Application.loadedLevelName);
			MonoBehaviour[] scripts = Scripts ();
			foreach (MonoBehaviour script in scripts) {
				Call (script, "Awake");
			}
			foreach (MonoBehaviour script in scripts) {
				Call (script, "Start");
			}
		}

		static MonoBehaviour[] Scripts () {
			return objects.SelectMany (o => o.GetComponentsInChildren<MonoBehaviour> ()).ToArray ();
		}

		internal static bool Call (MonoBehaviour script, string methodName) {
			MethodInfo method = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) {
				method.Invoke (script, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			return method != null;
		}

		internal static void Resume (Routine r) {
			if (!r.routine.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			r.until = time + (wait != null ? wait.seconds : 0);
			if (!routines.Contains (r)) {
				routines.Add (r);
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		/// <summary>
		/// Defaults to all zeros here, while Unity's Image starts white and opaque.
		/// </summary>
		public Color color;
		public Sprite sprite;
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}

	public class Text : Behaviour {
		public string text;
	}
}
