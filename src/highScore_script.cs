/*
 * Shows the stored best score in this object's TextMesh and raises it whenever the saved current
 * score is higher.
 */
using UnityEngine;

public class highScore_script : MonoBehaviour {
	public GameObject textObj;
	private int scoreCaught;
	private int highScore;
	private int flag;


	// Use this for initialization
	void Start () {

		scoreCaught = PlayerPrefs.GetInt ("Current_HighScore");

		flag = PlayerPrefs.GetInt ("firstLaunch");
		// When "firstLaunch" is 0, which is also what a missing key reads as, the current score is
		// taken as the best and saved; otherwise the saved best is shown.
		if (flag == 0) {
			highScore = scoreCaught;
			this.gameObject.GetComponent <TextMesh> ().text = highScore.ToString ();

			PlayerPrefs.SetInt ("perm_high_score", scoreCaught);
		} else {
			highScore = PlayerPrefs.GetInt ("perm_high_score");
			this.gameObject.GetComponent <TextMesh> ().text = highScore.ToString ();
		}
	}

	// Update is called once per frame
	void Update () {
		scoreCaught = PlayerPrefs.GetInt ("Current_HighScore");
		highScore = PlayerPrefs.GetInt ("perm_high_score");


		// Checked every frame, so a higher score stored elsewhere is shown and saved as
		// "perm_high_score" at once.
		if (scoreCaught > highScore) {
			
			highScore = scoreCaught;
			this.gameObject.GetComponent <TextMesh> ().text = highScore.ToString ();

			PlayerPrefs.SetInt ("perm_high_score", highScore);
		} else {
			 this.gameObject.GetComponent <TextMesh> ().text = highScore.ToString ();


		}
	}
}
