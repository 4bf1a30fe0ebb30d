/*
 * Loads build-index scene 5 in the background while each click on the banner cycles through
 * tutorial images. Scene activation is held off, and once progress reaches 0.9, where Unity pauses
 * such a load, the play button appears. help_platBtn_loading then lets activation go ahead through
 * the public async field.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class help_scene_loading : MonoBehaviour {
	public GameObject theBanner, playBtn;
	private int Banner_counter=1;
	public Sprite Tut_1, Tut_2, Tut_3, Tut_4;

	public AsyncOperation async;

	// Use this for initialization
	void Start () {
		Loadscreenfunc ();
	}

	public void Loadscreenfunc(){
		StartCoroutine (Loadscreen ());
	}

	void OnMouseDown(){

		if (this.gameObject.name==theBanner.name) {

			// The counter starts at 1, so clicks show Tut_2, Tut_3 and Tut_4, and the reset to 0
			// makes the next click show Tut_1.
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
		playBtn.SetActive (false);
		async = SceneManager.LoadSceneAsync (5);
		async.allowSceneActivation = false;

		while (!async.isDone) {
			if (async.progress == 0.9f) {
				playBtn.SetActive (true);
				break;

			}

			yield return null;

		}

	}
}
