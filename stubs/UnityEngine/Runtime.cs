// Stand-in for the Unity engine: time, input, the application and PlayerPrefs, as the scripts read them.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Time {
		internal static double gameTime;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Input {
		internal static bool held;
		internal static Vector3 pointer;

		// "Fire1" is 1 while the pointer is held down, else 0.
		public static float GetAxis (string axisName) {
			return axisName == "Fire1" && held ? 1 : 0;
		}

		// The pointer in screen pixels.
		public static Vector3 mousePosition {
			get { return pointer; }
		}
	}

	public static class Application {
		public static int targetFrameRate = -1;

		// Asks the host to stop.
		public static void Quit () {
			Engine.Log ("Application.Quit");
			Engine.quitRequested = true;
		}
	}

	// Kept in a file, one "i|s<TAB>key<TAB>value" line each, so values last from one run to the next.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		static string file;

		internal static void Load (string path) {
			file = path;
			values.Clear ();
			if (!File.Exists (path))
				return;
			foreach (string line in File.ReadAllLines (path)) {
				string[] part = line.Split ('\t');
				if (part.Length == 3)
					values [part [1]] = part [0] == "i" ? (object)int.Parse (part [2]) : part [2];
			}
		}

		static void Save () {
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> kv in values)
				lines.Add ((kv.Value is int ? "i" : "s") + "\t" + kv.Key + "\t" + kv.Value);
			File.WriteAllLines (file, lines);
		}

		public static int GetInt (string key) {
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString (string key) {
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
			Save ();
		}

		public static void SetString (string key, string value) {
			values [key] = value;
			Save ();
		}

		// Every saved key and value, for a host to show.
		public static IEnumerable<KeyValuePair<string, object>> All () {
			return values;
		}
	}

	// Waits scaled game time.
	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	// A scene loading in the background: progress climbs over a few frames and holds at 0.9 until
	// allowSceneActivation is true; the scene then activates on a later frame and isDone turns true.
	public class AsyncOperation {
		internal readonly int buildIndex;
		int steps;
		bool allowedBefore;
		public bool allowSceneActivation = true;
		public float progress { get; private set; }
		public bool isDone { get; private set; }

		internal AsyncOperation (int buildIndex) {
			this.buildIndex = buildIndex;
		}

		// One frame of loading; true when the scene is to be activated now.
		internal bool Advance () {
			if (allowedBefore && progress == 0.9f) {
				progress = 1;
				isDone = true;
				return true;
			}
			steps++;
			progress = steps >= 3 ? 0.9f : steps * 0.3f;
			allowedBefore = allowSceneActivation;
			return false;
		}
	}
}
