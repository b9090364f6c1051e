// Stand-in for the Unity engine (4.x API), which does not run here and is not rebuilt: only the members
// that src/, the example and the tests call, plus PlayerLoop, the host's part that runs the frames.
// What a player would see or hear is written to the console, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// Any key reads as the Escape flag in this stub, unlike Unity, where GetKeyDown checks the key
	/// it is given.
	/// </summary>
	public enum KeyCode { Escape }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Ray {
		public Vector3 origin;
		public Ray (Vector3 origin) { this.origin = origin; }
	}

	public struct RaycastHit { }

	public class Object {
		public string name;

		/// <summary>
		/// The object leaves the scene at once, so Find misses it later in the same frame; Unity's
		/// Destroy takes effect only after the current Update loop.
		/// </summary>
		public static void Destroy (GameObject obj) {
			if (GameObject.scene.Remove (obj))
				Console.WriteLine ("destroyed " + obj.name);
		}

		public static void DontDestroyOnLoad (GameObject target) { GameObject.kept.Add (target); }
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal static HashSet<GameObject> kept = new HashSet<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string tag;
		public bool activeSelf { get; private set; }

		public GameObject (string name) { this.name = name; activeSelf = true; scene.Add (this); }

		public void SetActive (bool value) {
			if (value != activeSelf)
				Console.WriteLine ((value ? "shown " : "hidden ") + name);
			activeSelf = value;
		}

		/// <summary>
		/// A MonoBehaviour added here gets its Awake and Start on the next PlayerLoop.Frame,
		/// whereas Unity calls Awake inside AddComponent when the object is active.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }
		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }

		// As in Unity, inactive objects are not found.
		public static GameObject Find (string name) { return scene.Find (g => g.activeSelf && g.name == name); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return scene.FindAll (g => g.activeSelf && g.tag == tag).ToArray (); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
		public Collider collider { get { return gameObject.collider; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public static void print (object message) { Console.WriteLine (message); }
		public void StartCoroutine (IEnumerator routine) { PlayerLoop.Resume (routine); }
	}

	public class Camera : Behaviour {
		public static Camera main {
			get {
				GameObject[] found = GameObject.FindGameObjectsWithTag ("MainCamera");
				return found.Length > 0 ? found [0].GetComponent<Camera> () : null;
			}
		}

		// A UI camera maps a screen point straight onto the world plane.
		public Ray ScreenPointToRay (Vector3 position) { return new Ray (position); }
	}

	public class Collider : Component {
		public bool enabled = true;
		public Vector3 center, size;

		// The collider is a box given by its centre and size on the world plane.
		public bool Raycast (Ray ray, out RaycastHit hitInfo, float distance) {
			// The distance and the ray's direction are ignored in this stub, unlike Unity, where a
			// hit must lie within that distance along the ray.
			hitInfo = new RaycastHit ();
			return enabled && gameObject.activeSelf && Math.Abs (ray.origin.x - center.x) <= size.x / 2
				&& Math.Abs (ray.origin.y - center.y) <= size.y / 2;
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		public void Play () { Console.WriteLine (gameObject.name + " plays sound " + clip.name + " at volume " + volume); }
	}

	public class Animation : Behaviour {
		public void Play (string animation) { Console.WriteLine (gameObject.name + " plays animation " + animation); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static void DeleteAll () { prefs.Clear (); }

		public static int GetInt (string key) {
			object value;
			return prefs.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString (string key) {
			object value;
			return prefs.TryGetValue (key, out value) && value is string ? (string)value : "";
		}
	}

	// What the host set for the current frame.
	public static class Input {
		internal static bool escape, mouseDown;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown (KeyCode key) { return escape; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
	}

	public static class Application {
		public static int loadedLevel { get; private set; }

		// Scenes are not written, so a load only keeps what DontDestroyOnLoad marked.
		public static void LoadLevel (int index) {
			Console.WriteLine ("loads level " + index);
			loadedLevel = index;
			GameObject.scene.RemoveAll (g => !GameObject.kept.Contains (g));
		}

		public static void OpenURL (string url) { Console.WriteLine ("opens " + url); }

		public static void Quit () {
			Console.WriteLine ("application quits");
			PlayerLoop.quit = true;
		}
	}

	// The host's own part, not a Unity API: one Frame call runs one frame with the input given.
	public static class PlayerLoop {
		const float Step = 0.02f;
		public static bool quit;
		static float time;
		static List<(float due, IEnumerator routine)> routines = new List<(float, IEnumerator)> ();

		public static int Waiting { get { return routines.Count; } }

		public static void Frame (bool escape = false, Vector3? tap = null) {
			Input.escape = escape;
			Input.mouseDown = tap.HasValue;
			if (tap.HasValue)
				Input.mousePosition = tap.Value;
			List<MonoBehaviour> fresh = Behaviours ().FindAll (b => !b.started);
			foreach (MonoBehaviour b in fresh) {
				b.started = true;
				Send (b, "Awake");
			}
			foreach (MonoBehaviour b in fresh)
				Send (b, "Start");
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && b.enabled && b.gameObject.activeSelf && GameObject.scene.Contains (b.gameObject))
					Send (b, "Update");
			time += Step;
			foreach (var waiting in routines.ToArray ())
				if (waiting.due <= time) {
					routines.Remove (waiting);
					Resume (waiting.routine);
				}
			Input.escape = Input.mouseDown = false;
		}

		// Starts a new run: an empty scene and no routine waiting.
		public static void Reset () {
			GameObject.scene.Clear ();
			GameObject.kept.Clear ();
			routines.Clear ();
			quit = false;
		}

		internal static void Resume (IEnumerator routine) {
			if (routine.MoveNext ())
				routines.Add ((time + ((WaitForSeconds)routine.Current).seconds, routine));
		}

		static List<MonoBehaviour> Behaviours () {
			return GameObject.scene.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static void Send (MonoBehaviour behaviour, string message) {
			MethodInfo method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
