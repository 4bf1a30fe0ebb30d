/*
 * On release, lets the scene preloaded by help_scene_loading activate, so its async field must
 * already have been set by that script's Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class help_platBtn_loading : MonoBehaviour {

	public help_scene_loading help_Scene_Loading;

	public GameObject playbtn;

	void OnMouseUp(){
		help_Scene_Loading.async.allowSceneActivation = true;
	}
}
