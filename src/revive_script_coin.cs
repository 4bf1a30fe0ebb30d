/*
 * Drives the revive button paid in coins. A click resets the ball above the current basket as the
 * lives button does, then takes coins from "Coins". The price is 50 for the first revive in this
 * scene instance, 75 for the second and 100 for each one after. Update refreshes the button every
 * frame to match whether the saved coins cover the next price.
 */
using UnityEngine;

public class revive_script_coin : MonoBehaviour {

	int coin_click_counter, coinsCount;


	public GameObject reviveCoin;
	public Sprite coin_1,coin_2,coin_3;

	public BallScript ballScript;


	public Sprite disabled_coin_1,disabled_coin_2,disabled_coin_3;
	public GameObject theBall;



	public GameObject revive_text_coin;
	//player reviving menu


	// Use this for initialization
	void Start () {
		// coin_click_counter counts coin revives since Start and picks both the next price and the
		// sprite.
		coin_click_counter = 0;


		coinsCount = PlayerPrefs.GetInt ("Coins");
		if (coinsCount < 50) {
			reviveCoin.GetComponent <CircleCollider2D> ().enabled = false;
			reviveCoin.GetComponent <SpriteRenderer> ().sprite = disabled_coin_1;
		} else if (coinsCount >= 50) {
			reviveCoin.GetComponent <CircleCollider2D> ().enabled = true;
			reviveCoin.GetComponent <SpriteRenderer> ().sprite = coin_1;
		}



		ballScript.gameMusic_audio.clip = ballScript.gameMusic_audio.GetComponent<AudioSource> ().clip;
	}
	
	// Update is called once per frame
	void Update () {
		coinsCount = PlayerPrefs.GetInt ("Coins");

			sprite_change_coins ();

	}

	void OnMouseUp()
	{

		if (this.gameObject.name == reviveCoin.name) {
			
			coin_click_counter = coin_click_counter + 1;

			// Same placement as the lives revive: 2 units above Basket_Front_ with the next
			// counter value, then countershit is lowered.
			theBall.transform.position = new Vector3 (0f, GameObject.Find ("Basket_Front_" + (ballScript.countershit + 1)).transform.position.y + 2f, 20.5f);
			theBall.GetComponent <Rigidbody2D> ().bodyType = RigidbodyType2D.Static;
			ballScript.shot = false;
			ballScript.aiming = false;
			ballScript.countershit = ballScript.countershit - 1;
			revive_text_coin.GetComponent <TextMesh> ().text = "Revive";
			ballScript.gameMusic_audio.Play ();

			deducteCoins ();
		}

	}

	void deducteCoins(){
		coinsCount = PlayerPrefs.GetInt ("Coins");
		// With no coins nothing is charged, though the ball has already been reset.
		if (coinsCount <= 0) {//do not deduct coins

		} else if (coin_click_counter == 1) {

			coinsCount = PlayerPrefs.GetInt ("Coins");
			//Deduct Coins

			coinsCount = coinsCount - 50;

			PlayerPrefs.SetInt ("Coins", coinsCount);
			ballScript.paisaInText.GetComponent <TextMesh> ().text = "Coins: " + coinsCount;
			coinsCount = PlayerPrefs.GetInt ("Coins");
		} else if (coin_click_counter == 2) {
			coinsCount = PlayerPrefs.GetInt ("Coins");
			coinsCount = coinsCount - 75;
			// Here the text is set before saving, in the first case after; both show the same new
			// amount.
			ballScript.paisaInText.GetComponent <TextMesh> ().text = "Coins: " + coinsCount;
			PlayerPrefs.SetInt ("Coins", coinsCount);
			coinsCount = PlayerPrefs.GetInt ("Coins");

		} else if (coin_click_counter >= 3) {
			coinsCount = PlayerPrefs.GetInt ("Coins");
			coinsCount = coinsCount - 100;
			ballScript.paisaInText.GetComponent <TextMesh> ().text = "Coins: " + coinsCount;
			PlayerPrefs.SetInt ("Coins", coinsCount);
			coinsCount = PlayerPrefs.GetInt ("Coins");

		}
	}
	void sprite_change_coins(){
		// Example: with 200 coins, the first revive leaves 150, at least 75, so coin_2 shows and
		// the button stays on. The second leaves 75, below 100, so disabled_coin_3 shows and the
		// collider is turned off.
		if (coin_click_counter == 0) {
			if(coinsCount>= 50){
				reviveCoin.GetComponent <CircleCollider2D> ().enabled = true;
				reviveCoin.GetComponent <SpriteRenderer> ().sprite = coin_1;
			}else{
				reviveCoin.GetComponent <CircleCollider2D> ().enabled = false;
				reviveCoin.GetComponent <SpriteRenderer> ().sprite = disabled_coin_1;
			}

		} else if (coin_click_counter == 1) {
			// A negative coin count matches neither branch and leaves the button as it was.
			if (coinsCount >= 0 && coinsCount < 75) {
				reviveCoin.GetComponent <CircleCollider2D> ().enabled = false;
				reviveCoin.GetComponent <SpriteRenderer> ().sprite = disabled_coin_2;

			} else if (coinsCount >= 75) {
				reviveCoin.GetComponent <CircleCollider2D> ().enabled = true;
				reviveCoin.GetComponent <SpriteRenderer> ().sprite = coin_2;

			}

		} else if (coin_click_counter >= 2) {
			if (coinsCount >= 0 && coinsCount < 100) {
				reviveCoin.GetComponent <CircleCollider2D> ().enabled = false;
				reviveCoin.GetComponent <SpriteRenderer> ().sprite = disabled_coin_3;

			} else if (coinsCount >= 100) {
				reviveCoin.GetComponent <CircleCollider2D> ().enabled = true;
				reviveCoin.GetComponent <SpriteRenderer> ().sprite = coin_3;

			}

		}
	}

}
