/*
 * Drives the lives-based revive button. A click puts the ball back above the current basket,
 * freezes it, restarts the music and lowers ballScript's basket counter, then spends lives saved
 * under "lives". The cost grows with each revive in this scene instance (1, 3, 5, then 10). Update
 * reads lives again every frame to turn the button on or off with the sprite for the next cost.
 */
using UnityEngine;

public class revive_script : MonoBehaviour {

	public BallScript ballScript;
	public GameObject reviveBtn, theBall;
	public Sprite one_life,two_life,three_life,four_life;
	public Sprite disabled_one_life,disabled_two_life,disabled_three_life,disabled_four_life;
	public GameObject revive_text_life;
	//player reviving menu


	int click_counter;
	int livesCount;
	private int reviveCoins_time1 = 50;
	private int reviveCoins_time2 = 75;
	private int reviveCoins_time3 = 100;

	// Use this for initialization
	void Start () {
		// click_counter counts revives since this object started; it picks both the next cost and
		// the sprite, and it goes back to 0 when the scene is loaded again.
		click_counter = 0;
		ballScript.gameMusic_audio.clip = ballScript.gameMusic_audio.GetComponent<AudioSource> ().clip;

		livesCount = PlayerPrefs.GetInt ("lives");

			// Exactly 1 life matches neither branch here, but on the first frame Update enables
			// the button for any positive count.
			if (livesCount > 1) {
				reviveBtn.GetComponent <CircleCollider2D> ().enabled = true;
				reviveBtn.GetComponent <SpriteRenderer> ().sprite = one_life;
			} else if (livesCount < 1) {
				reviveBtn.GetComponent <CircleCollider2D> ().enabled = false;
				reviveBtn.GetComponent <SpriteRenderer> ().sprite = disabled_one_life;
			}

		
	}
	
	// Update is called once per frame
	void Update () {
		livesCount = PlayerPrefs.GetInt ("lives");
			sprite_change_lives ();
		
	}

	void OnMouseUp()
	{

		
		if (this.gameObject.name==reviveBtn.name)////player revive menu
		{
			click_counter = click_counter + 1;

			livesCount = ballScript.lifeScore;
			revive_text_life.GetComponent <TextMesh> ().text = "Revive";
			// The ball is placed 2 units above the basket named Basket_Front_ plus countershit +
			// 1, at x 0 and z 20.5, and its body is made static.
			theBall.transform.position = new Vector3 (0f, GameObject.Find ("Basket_Front_" + (ballScript.countershit + 1)).transform.position.y + 2f, 20.5f);
			theBall.GetComponent <Rigidbody2D> ().bodyType = RigidbodyType2D.Static;
			ballScript.gameMusic_audio.Play ();
			ballScript.shot = false;
			ballScript.aiming = false;
			// countershit is lowered only after the position lookup, which uses its old value.
			ballScript.countershit = ballScript.countershit - 1;


			deducteLife ();

		} 

	}



	void deducteLife(){
		livesCount = PlayerPrefs.GetInt ("lives");
		// With no lives left nothing is taken, though the ball has already been reset by the
		// caller.
		if (livesCount <= 0) {//do not deduct lives


		} else if (click_counter == 1) {   
			

			livesCount = livesCount - 1;

			PlayerPrefs.SetInt ("lives", livesCount);

		reviveBtn.GetComponent <SpriteRenderer> ().sprite = two_life;


			ballScript.lifeInText.GetComponent <TextMesh>().text= "Lives: "+PlayerPrefs.GetInt("lives");

		} else if (click_counter == 2) {

			livesCount = livesCount - 3;

			PlayerPrefs.SetInt ("lives", livesCount);
			ballScript.lifeInText.GetComponent <TextMesh>().text= "Lives: "+PlayerPrefs.GetInt("lives");

		} else if (click_counter == 3) {

			livesCount = livesCount - 5;

			PlayerPrefs.SetInt ("lives", livesCount);
			ballScript.lifeInText.GetComponent <TextMesh>().text= "Lives: "+PlayerPrefs.GetInt("lives");

		} else if (click_counter >= 4) {

			livesCount = livesCount - 10;

			PlayerPrefs.SetInt ("lives", livesCount);
			ballScript.lifeInText.GetComponent <TextMesh>().text= "Lives: "+PlayerPrefs.GetInt("lives");
		}
	}

	void sprite_change_lives(){//revive lives


		livesCount = PlayerPrefs.GetInt ("lives");


		// The thresholds match the next cost: after one revive 3 lives are needed, after two 5,
		// after three or more 10. Example: with 4 lives, the first revive leaves 3 and the button
		// stays on with two_life; the second leaves 0, below 5, so it shows disabled_three_life.
		if (click_counter == 0 && livesCount > 0) {

			reviveBtn.GetComponent <CircleCollider2D> ().enabled = true;
			reviveBtn.GetComponent <SpriteRenderer> ().sprite = one_life;


		} 
		if (click_counter == 1) {
			if (livesCount >= 0 && livesCount < 3) {
				reviveBtn.GetComponent <CircleCollider2D> ().enabled = false;
				reviveBtn.GetComponent <SpriteRenderer> ().sprite = disabled_two_life;
			} else if (livesCount >= 3) {
				reviveBtn.GetComponent <CircleCollider2D> ().enabled = true;
				reviveBtn.GetComponent <SpriteRenderer> ().sprite = two_life;
			}

		} else if (click_counter == 2) {
			if (livesCount >= 0 && livesCount < 5) {
				reviveBtn.GetComponent <CircleCollider2D> ().enabled = false;
				reviveBtn.GetComponent <SpriteRenderer> ().sprite = disabled_three_life;
			} else if (livesCount >= 5) {
				reviveBtn.GetComponent <CircleCollider2D> ().enabled = true;
				reviveBtn.GetComponent <SpriteRenderer> ().sprite = three_life;
			}

		} else if (click_counter > 2) {

			if (livesCount >= 0 && livesCount < 10) {
				reviveBtn.GetComponent <CircleCollider2D> ().enabled = false;
				reviveBtn.GetComponent <SpriteRenderer> ().sprite = disabled_four_life;
			} else if (livesCount >= 10) {
				reviveBtn.GetComponent <CircleCollider2D> ().enabled = true;
				reviveBtn.GetComponent <SpriteRenderer> ().sprite = four_life;
			}
		}




	}


}
