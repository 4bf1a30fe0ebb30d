/*
 * Each click switches the camera background between light and dark, swaps this button's sprite,
 * plays a switch sound and saves the choice as "isDarkModeOn" so that the next Start restores it.
 */
using UnityEngine;

public class nightModebtn_script : MonoBehaviour {
	public Sprite spriteOn, spriteOff;
	public GameObject theCamera;
	public static Color32 lightblueColor;
	public static Color32 greyColor;

	private int spriteCtr;
	public AudioSource Audio_NightMode_SwitchOn;
	public AudioSource Audio_NightMode_SwitchOff;

	// Use this for initialization
	void Start () {

		Audio_NightMode_SwitchOn.clip = Audio_NightMode_SwitchOn.GetComponent<AudioSource> ().clip;
		Audio_NightMode_SwitchOff.clip = Audio_NightMode_SwitchOff.GetComponent<AudioSource> ().clip;


		// A missing key reads as an empty string and is treated and saved as off. Any other stored
		// value matches neither branch, which leaves the scene defaults in place and spriteCtr at
		// 0.
		if (PlayerPrefs.GetString ("isDarkModeOn") == string.Empty || PlayerPrefs.GetString ("isDarkModeOn") == "off") {
			PlayerPrefs.SetString ("isDarkModeOn", "off");
			theCamera.GetComponent<Camera>().backgroundColor = new Color32 (163, 211, 255, 255);
			this.gameObject.GetComponent <SpriteRenderer> ().sprite = spriteOn;
			// The parity of spriteCtr holds the mode: odd means light, even means dark.
			spriteCtr = 1;
			
		} else if (PlayerPrefs.GetString ("isDarkModeOn") == "on") {
			PlayerPrefs.SetString ("isDarkModeOn", "on");
			theCamera.GetComponent<Camera>().backgroundColor = new Color32 (37, 37, 37, 255);
			this.gameObject.GetComponent <SpriteRenderer> ().sprite = spriteOff;
			spriteCtr = 0;
			
		}
	}

	void OnMouseUp(){
		// Adding one flips the parity. From light (1) a click gives 2, which is even, so dark is
		// applied; from dark (0) it gives 1, which is odd, so light is applied.
		spriteCtr = spriteCtr + 1;

		if (spriteCtr%2==0) {//TOGGLE ON
			PlayerPrefs.SetString ("isDarkModeOn", "on");
			theCamera.GetComponent<Camera>().backgroundColor = new Color32 (37, 37, 37, 255);
			this.gameObject.GetComponent <SpriteRenderer> ().sprite = spriteOff;

			Audio_NightMode_SwitchOn.Stop ();
			Audio_NightMode_SwitchOff.Play ();
		} else {
			PlayerPrefs.SetString ("isDarkModeOn", "off");
			theCamera.GetComponent<Camera>().backgroundColor = new Color32 (163, 211, 255, 255);
			this.gameObject.GetComponent <SpriteRenderer> ().sprite = spriteOn;


			Audio_NightMode_SwitchOff.Stop ();
			Audio_NightMode_SwitchOn.Play ();

			
		}
	}

}
