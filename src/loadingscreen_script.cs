/*
 * Loads build-index scene 5 in the background while a loader and text are shown, and each click on
 * the banner cycles through four tutorial images. Unlike help_scene_loading, this script turns
 * activation back on as soon as loading reaches 0.9, so the scene switches by itself right after
 * the play button is shown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class loadingscreen_script : MonoBehaviour {
	public GameObject loader;
	public GameObject textFiled;
	public GameObject theBanner, playBtn;
	private int Banner_counter=1;
	public Sprite Tut_1, Tut_2, Tut_3, Tut_4;

	private AsyncOperation async;

	// Use this for initialization
	void Start () {
		Loadscreenfunc ();
	}

	public void Loadscreenfunc(){
		StartCoroutine (Loadscreen ());
	}

	void OnMouseDown(){

		if (this.gameObject.name==theBanner.name) {

			// Starts at 1: clicks show Tut_2, Tut_3 and Tut_4, then the reset to 0 wraps the next
			// click to Tut_1.
			Banner_counter=Banner_counter+1;
			if (Banner_counter==1) {
				theBanner.GetComponent <SpriteRenderer> ().sprite = Tut_1; 
			} else if (Banner_counter==2) {
				theBanner.GetComponent <SpriteRenderer> ().sprite = Tut_2; 
				
			} else if (Banner_counter==3) {
				theBanner.GetComponent <SpriteRenderer> ().sprite = Tut_3; 
				
			} else if (Banner_counter==4) {
				theBanner.GetComponent <SpriteRenderer> ().sprite = Tut_4; 
				Banner_counter = 0;
				
			}
		}
	}

	IEnumerator Loadscreen(){
		loader.SetActive (true);
		textFiled.SetActive (true);
		playBtn.SetActive (false);
		async = SceneManager.LoadSceneAsync (5);
		async.allowSceneActivation = false;

		while (!async.isDone) {
			// While activation is off, Unity holds progress at 0.9, so this value marks the load
			// as ready.
			if (async.progress == 0.9f) {
				loader.SetActive (false);
				textFiled.SetActive (false);
				playBtn.SetActive (true);
				print ("done");
				async.allowSceneActivation = true;

				break;

			}

			yield return null;

		}

	}
}
