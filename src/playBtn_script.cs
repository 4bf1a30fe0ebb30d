/*
 * Counts play presses across sessions in PlayerPrefs, shows an ad on every fifth press, then loads
 * the loadingscreen scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class playBtn_script : MonoBehaviour {
	int playBtnClick_Counter;



	void OnMouseUp(){
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
	
		// A missing key reads as 0, so the first press stores 1; presses 5, 10, 15 and so on pass
		// the modulo check.
		if (PlayerPrefs.GetInt("playBtnClick_Counter") == 0) {
			playBtnClick_Counter = 1;
			PlayerPrefs.SetInt("playBtnClick_Counter", playBtnClick_Counter);
		} else {
			playBtnClick_Counter = PlayerPrefs.GetInt("playBtnClick_Counter");
			playBtnClick_Counter++;
			PlayerPrefs.SetInt("playBtnClick_Counter", playBtnClick_Counter);
		}


           if (PlayerPrefs.GetInt("playBtnClick_Counter") % 5 == 0) {
               Advertisement.Show();
		}

		 SceneManager.LoadScene ("loadingscreen");
	}

}
