using UnityEngine;
using UnityEngine.SceneManagement;

public class quitBtn_script : MonoBehaviour {
	public GameObject coinDisplay;

	// Use this for initialization
	void Start () {
		coinDisplay.GetComponent<TextMesh> ().text = PlayerPrefs.GetInt ("Coins").ToString ();

	}
	
	// Update is called once per frame
	void Update () {
		
		coinDisplay.GetComponent<TextMesh> ().text = PlayerPrefs.GetInt ("Coins").ToString ();

	}

	/// <summary>
	/// Quits the application.
	/// </summary>
	void OnMouseUp(){
		Application.Quit();
	}

}
