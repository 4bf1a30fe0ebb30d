/*
 * Waits five seconds after the scene starts, then loads MainMenu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class movieplay : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (skipmovie ());
	}
	IEnumerator skipmovie(){
		yield return new WaitForSeconds (5);
		SceneManager.LoadScene ("MainMenu");
	}

}
