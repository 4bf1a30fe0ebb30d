// The start: does Unity's part for the scenes of Scenes.cs. It loads the splash, then reads one
// command a line from standard input and runs frames as the player would (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program {

	public static void Main () {
		Engine.log = Console.WriteLine;
		Scenes.Register ();
		Engine.Begin (Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt");
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine ()) != null) {
			string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			// The argument is the rest of the line after the verb with its inner spaces kept, so
			// "show Main Camera" looks up "Main Camera".
			if (word.Length > 0)
				Console.WriteLine (Command (word [0], word.Length > 1 ? line.Trim ().Substring (word [0].Length).Trim () : ""));
		}
	}

	static bool Number (string text, out float value) {
		// The invariant culture makes "0.5" parse the same whatever the machine's locale.
		return float.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static string Command (string verb, string arg) {
		// This is null outside a scene that has the ball, which the contact commands check for.
		GameObject ball = GameObject.Find ("theBall");
		float x, y;
		switch (verb) {
		case "wait":
			// A bad number breaks out of the switch, so the reply is the usage line.
			if (!Number (arg, out x))
				break;
			Engine.Run (x);
			return "waited " + arg + " s";
		case "click":
			return Engine.Click (Engine.Find (arg)) ? "clicked " + arg : arg + " takes no clicks";
		case "press":
		case "drag":
		case "release":
			string[] xy = arg.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			// It needs exactly two numbers after the verb. Anything else gives the usage line.
			if (xy.Length != 2 || !Number (xy [0], out x) || !Number (xy [1], out y))
				break;
			// Press and drag hold the pointer down. Only release lifts it.
			Engine.Pointer (verb != "release", x, y);
			return verb + " at " + arg;
		case "collide":
		case "enter":
		case "exit":
			if (ball == null)
				return "no ball in this scene";
			string message = verb == "collide" ? "OnCollisionEnter2D" : verb == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D";
			return Engine.Contact (ball, Engine.Find (arg), message) ? "the ball met " + arg : arg + " is not there to meet (inactive, or no enabled collider)";
		case "show":
			return Show (Engine.Find (arg));
		case "scene":
			return SceneManager.GetActiveScene ().name;
		case "load":
			SceneManager.LoadScene (arg);
			Engine.Frame ();
			return "loaded " + SceneManager.GetActiveScene ().name;
		case "prefs":
			List<string> prefs = new List<string> ();
			// With no prefs saved, the reply is an empty line.
			foreach (KeyValuePair<string, object> kv in PlayerPrefs.All ())
				prefs.Add (kv.Key + " = " + kv.Value);
			return string.Join ("\n", prefs);
		case "quit":
			Engine.quitRequested = true;
			return "bye";
		}
		// Unknown verbs and bad arguments both end here.
		return "commands: wait S, click NAME, press X Y, drag X Y, release X Y, collide NAME, enter NAME, exit NAME, show NAME, scene, load NAME, prefs, quit";
	}

	// What a player would see and hear of an object.
	static string Show (GameObject go) {
		if (go == null)
			return "no such object";
		string s = go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", at " + go.transform.position;
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer> ();
		if (sprite != null)
			s += ", sprite " + (sprite.sprite == null ? "none" : sprite.sprite.name) + (sprite.enabled ? "" : " (hidden)") + ", colour " + sprite.color;
		MeshRenderer mesh = go.GetComponent<MeshRenderer> ();
		// Text objects carry a MeshRenderer, so its enabled flag is what tells shown text from
		// hidden.
		if (mesh != null)
			s += mesh.enabled ? ", text shown" : ", text hidden";
		TextMesh text = go.GetComponent<TextMesh> ();
		if (text != null)
			s += ", text \"" + text.text + "\"";
		Collider2D collider = go.GetComponent<Collider2D> ();
		if (collider != null)
			s += collider.enabled ? ", collider on" : ", collider off";
		AudioSource audio = go.GetComponent<AudioSource> ();
		if (audio != null)
			s += audio.isPlaying ? ", playing" : ", silent";
		Camera camera = go.GetComponent<Camera> ();
		if (camera != null)
			s += ", background " + camera.backgroundColor;
		Rigidbody2D body = go.GetComponent<Rigidbody2D> ();
		if (body != null)
			s += ", " + body.bodyType + " body, force " + body.force;
		return s;
	}
}
