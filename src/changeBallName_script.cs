/*
 * Shows the sprite for the chosen ball category on categoryName's SpriteRenderer, picked by the
 * saved integer "count" from 0 to 4, and applies it again every frame so a change to the saved
 * value shows at once.
 */
using UnityEngine;

public class changeBallName_script : MonoBehaviour {

	public Sprite cosco,basket,volley,beach,googoo;

	public GameObject categoryName;

	// Use this for initialization
	void Start () {
		

		// A missing key reads as 0 and shows cosco; a value outside 0 to 4 matches no branch and
		// leaves the sprite as it was.
		if (PlayerPrefs.GetInt ("count") == 0) {
			categoryName.GetComponent <SpriteRenderer >().sprite = cosco; 

		}
		else if (PlayerPrefs.GetInt ("count") == 1) {
			categoryName.GetComponent <SpriteRenderer >().sprite= basket; 

		}
		else if (PlayerPrefs.GetInt ("count") == 2) {
			categoryName.GetComponent <SpriteRenderer >().sprite = volley; 
		}
		else if (PlayerPrefs.GetInt ("count") == 3) {
			categoryName.GetComponent <SpriteRenderer >().sprite = beach; 
		}
		else if (PlayerPrefs.GetInt ("count") == 4) {
			categoryName.GetComponent <SpriteRenderer >().sprite = googoo; 
		}


	}

	// Update is called once per frame
	void  Update() {

		// Same mapping as Start, repeated each frame so the sprite keeps up with "count" while the
		// scene runs.
		if (PlayerPrefs.GetInt ("count") == 0) {
			categoryName.GetComponent <SpriteRenderer >().sprite = cosco; 

		}
		else if (PlayerPrefs.GetInt ("count") == 1) {
			categoryName.GetComponent <SpriteRenderer >().sprite = basket; 

		}
		else if (PlayerPrefs.GetInt ("count") == 2) {
			categoryName.GetComponent <SpriteRenderer >().sprite = volley; 
		}
		else if (PlayerPrefs.GetInt ("count") == 3) {
			categoryName.GetComponent <SpriteRenderer >().sprite = beach; 
		}
		else if (PlayerPrefs.GetInt ("count") == 4) {
			categoryName.GetComponent <SpriteRenderer >().sprite = googoo; 
		}


	}
}
