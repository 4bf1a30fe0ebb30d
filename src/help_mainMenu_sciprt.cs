/*
 * On mouse release, switches to the scene named help_scene_loading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class help_mainMenu_sciprt : MonoBehaviour {

	void OnMouseUp(){
		PlayerPrefs.GetInt ("perm_high_score");

		SceneManager.LoadScene ("help_scene_loading");
	}
}
