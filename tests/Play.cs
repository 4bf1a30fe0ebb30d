// Each test plays the example's own scenes as a player would, from clean PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Engine and PlayerPrefs are static, so tests run one at a time, and each test gets a fresh prefs
/// file named by a new Guid; log collects Engine's log lines so tests can check them.
/// </summary>
public abstract class Play : IDisposable {
	readonly string prefs = Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".txt");
	protected readonly List<string> log = new List<string> ();

	protected Play () {
		Scenes.Register ();
		Engine.log = log.Add;
		Engine.Begin (prefs);
	}

	/// <summary>
	/// Deleting the file keeps runs apart, and a test fails if Engine recorded any error.
	/// </summary>
	public void Dispose () {
		File.Delete (prefs);
		Assert.Empty (Engine.errors);
	}

	// Loads the scene and runs the frame in which its scripts start.
	protected static void Load (string scene) {
		SceneManager.LoadScene (scene);
		// LoadScene only records the name and the swap happens at the end of a frame, so the
		// second frame is the one in which the new scene's scripts start.
		Engine.Frame ();
		Engine.Frame ();
	}

	protected static string Scene {
		get { return SceneManager.GetActiveScene ().name; }
	}

	protected static GameObject Find (string name) {
		return Engine.Find (name);
	}

	protected static string Sprite (string name) {
		return Find (name).GetComponent<SpriteRenderer> ().sprite.name;
	}

	protected static bool Shown (string name) {
		return Find (name).GetComponent<SpriteRenderer> ().enabled;
	}

	protected static string Text (string name) {
		return Find (name).GetComponent<TextMesh> ().text;
	}

	protected static bool Playing (string name) {
		return Find (name).GetComponent<AudioSource> ().isPlaying;
	}

	protected static bool Click (string name) {
		return Engine.Click (Find (name));
	}

	/// <summary>
	/// The ball is always one side of the contact.
	/// </summary>
	protected static bool Meet (string name, string message) {
		return Engine.Contact (Find ("theBall"), Find (name), message);
	}

	/// <summary>
	/// Comparing as Color32 strings checks whole bytes, not float values.
	/// </summary>
	protected static string Colour (Color c) {
		return ((Color32)c).ToString ();
	}
}
