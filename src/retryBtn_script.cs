/*
 * Works like the play button but keeps its own saved counter: every fifth retry shows an ad, then
 * the active scene is reloaded by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class retryBtn_script : MonoBehaviour {
	int retryBtnClick_Counter;
	void OnMouseUp () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");       
		if (PlayerPrefs.GetInt("retryBtnClick_Counter") == 0) {
			retryBtnClick_Counter = 1;
			PlayerPrefs.SetInt("retryBtnClick_Counter", retryBtnClick_Counter);
		} else {
			retryBtnClick_Counter = PlayerPrefs.GetInt("retryBtnClick_Counter");
			retryBtnClick_Counter++;
			PlayerPrefs.SetInt("retryBtnClick_Counter", retryBtnClick_Counter);
		}


		if (PlayerPrefs.GetInt("retryBtnClick_Counter") % 5 == 0) {

			Advertisement.Show();

		}


		// Reloading creates the scene's objects again, so their Start methods run again.
		SceneManager.LoadScene(SceneManager.GetActiveScene().name)  ;


	}
}
