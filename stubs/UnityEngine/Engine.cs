// Stand-in for the Unity engine: the host's side of it. A host registers what each scene holds,
// runs frames and hands over the player's clicks and pointer and the physics contacts; it is not
// Unity's player loop, only the order of it that the scripts rely on.
using System;
using System.Collections.Generic;
using UnityEngine.Advertisements;

namespace UnityEngine {

	public static class Engine {
		// Real seconds per frame.
		const float frameTime = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly Dictionary<string, int> indices = new Dictionary<string, int> ();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		internal static string sceneName, pendingScene;
		internal static AsyncOperation loading;
		internal static int frame;
		// True where a scene swap has already begun the next frame.
		static bool ahead;

		// Where the scripts' printed lines, scene changes, ad requests and exceptions go.
		public static Action<string> log;
		public static readonly List<Exception> errors = new List<Exception> ();
		public static bool quitRequested;

		// Registers a scene: its name, its build index, and the code that creates its objects.
		public static void AddScene (string name, int buildIndex, Action build) {
			indices [name] = buildIndex;
			builders [name] = build;
		}

		// Starts afresh with the PlayerPrefs of that file and loads the scene of build index 0.
		public static void Begin (string prefsFile) {
			Unload ();
			Time.gameTime = 0;
			Time.timeScale = 1;
			Time.fixedDeltaTime = 0.02f;
			Input.held = false;
			quitRequested = false;
			errors.Clear ();
			loading = null;
			pendingScene = null;
			Advertisement.requests = 0;
			PlayerPrefs.Load (prefsFile);
			foreach (KeyValuePair<string, int> scene in indices) {
				if (scene.Value == 0)
					Load (scene.Key);
			}
		}

		static void Unload () {
			foreach (GameObject go in objects.ToArray ())
				go.Remove ();
			coroutines.Clear ();
		}

		static void Load (string name) {
			if (!builders.ContainsKey (name)) {
				Fail (new ArgumentException ("Scene '" + name + "' is not registered"));
				return;
			}
			Unload ();
			sceneName = name;
			Log ("scene: " + name);
			builders [name] ();
			StartFrame ();
			ahead = true;
		}

		// The object of that name, active or not, or null.
		public static GameObject Find (string name) {
			foreach (GameObject go in objects) {
				if (go.name == name)
					return go;
			}
			return null;
		}

		// The scripts' MonoBehaviours that get messages now: on active objects, and enabled.
		static List<MonoBehaviour> Live () {
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject go in objects.ToArray ()) {
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components) {
					MonoBehaviour m = c as MonoBehaviour;
					if (m != null && m.enabled)
						live.Add (m);
				}
			}
			return live;
		}

		// Begins a frame: counts it and calls Start where it has not run.
		static void StartFrame () {
			frame++;
			foreach (MonoBehaviour m in Live ()) {
				if (!m.started) {
					m.started = true;
					m.Send ("Start");
				}
			}
		}

		// One frame: Start where it has not run, the input of this frame, Update, coroutines,
		// background loading, then a scene swap that was asked for. The swap begins the next
		// frame, so the new scene's scripts have started when Frame returns, as a player sees it.
		public static void Frame (Action input = null) {
			if (!ahead)
				StartFrame ();
			ahead = false;
			if (input != null)
				input ();
			foreach (MonoBehaviour m in Live ()) {
				if (m.started && m.enabled && m.gameObject.activeInHierarchy)
					m.Send ("Update");
			}
			foreach (Coroutine co in coroutines.ToArray ()) {
				if (!co.Tick ())
					coroutines.Remove (co);
			}
			if (loading != null && loading.Advance ()) {
				foreach (KeyValuePair<string, int> scene in indices) {
					if (scene.Value == loading.buildIndex)
						pendingScene = scene.Key;
				}
				loading = null;
			}
			Time.gameTime += frameTime * Time.timeScale;
			if (pendingScene != null) {
				string name = pendingScene;
				pendingScene = null;
				Load (name);
			}
		}

		// Runs frames for that many real seconds.
		public static void Run (float seconds) {
			for (int i = (int)Math.Round (seconds / frameTime); i > 0; i--)
				Frame ();
		}

		// Mouse down on one frame and up on the next, only where Unity delivers them: an active
		// object with an enabled Collider2D. False where the object takes no clicks.
		public static bool Click (GameObject go) {
			if (go == null || !go.activeInHierarchy || !HasEnabledCollider (go))
				return false;
			Frame (() => Send (go, "OnMouseDown"));
			if (!go.destroyed)
				Frame (() => Send (go, "OnMouseUp"));
			return true;
		}

		static bool HasEnabledCollider (GameObject go) {
			foreach (Component c in go.components) {
				if (c is Collider2D && ((Collider2D)c).enabled)
					return true;
			}
			return false;
		}

		// One frame with the pointer held down or not, at (x, y) in screen pixels.
		public static void Pointer (bool down, float x, float y) {
			Input.held = down;
			Input.pointer = new Vector3 (x, y, 0);
			Frame ();
		}

		// One frame in which obj meets other: "OnCollisionEnter2D", "OnTriggerEnter2D" or
		// "OnTriggerExit2D" on obj's scripts. False where other is not active with an enabled collider.
		public static bool Contact (GameObject obj, GameObject other, string message) {
			if (other == null || !other.activeInHierarchy || !HasEnabledCollider (other))
				return false;
			Collider2D collider = other.GetComponent<Collider2D> ();
			object arg = message == "OnCollisionEnter2D" ? (object)new Collision2D (other) : collider;
			Frame (() => Send (obj, message, arg));
			return true;
		}

		static void Send (GameObject go, string message, params object[] args) {
			if (!go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray ()) {
				MonoBehaviour m = c as MonoBehaviour;
				if (m != null)
					m.Send (message, args);
			}
		}

		internal static void Log (string line) {
			if (log != null)
				log (line);
		}

		internal static void Fail (Exception e) {
			errors.Add (e);
			Log (e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}
}
