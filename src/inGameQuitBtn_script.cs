/*
 * On mouse release, loads the MainMenu scene in place of the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class inGameQuitBtn_script : MonoBehaviour {

	void OnMouseUp(){

		SceneManager.LoadScene ("MainMenu");
	}
}
