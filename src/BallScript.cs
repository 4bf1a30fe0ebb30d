/*
 * Runs a vertical basket-shooting game from a single MonoBehaviour. Start restores persisted
 * choices and counters from PlayerPrefs, places the first basket on a random side and prepares the
 * trajectory dots. Each frame, Update makes the camera and HUD follow the ball and calls Aim: a
 * press starts a drag, during which the predicted path is drawn, and a release applies a slingshot
 * force to the ball and starts MakeSmall on the basket being left. When the ball lands on the
 * counter whose name ends in CollidernameCounter, OnCollisionEnter2D freezes the ball and scores 1
 * or 2 points. It also clones every basket part higher up under the next nameCounter suffix,
 * spawns a coin or life pickup and may start one obstacle coroutine. The parity of randNo is
 * shared state: it picks the side of the newest basket and steers the hands, obstacles and clouds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using System;



public class BallScript : MonoBehaviour {
	/// <summary>
	/// Holds the force last returned by GetForce and is overwritten on every call.
	/// </summary>
	Vector2 maxPower = new Vector2 (0, 0);
	/// <summary>
	/// Number of trajectory dots. Start, CalculatePath, HidePath and ShowPath index projDotList
	/// from 0 up to this count, so projDot needs at least this many children or the indexing
	/// throws.
	/// </summary>
	int dotManualCount = 20;
	/// <summary>
	/// The four colours are the stops of the day-mode background gradient. Each landing lerps
	/// between one consecutive pair, chosen by the score band, using lerp_time as the fraction.
	/// </summary>
	public Color firstColor = new Color32(163,211,255,255);
	public Color secondColor = new Color32(249,188,127,255);
	public Color thirdColor = new Color32(42,56,81,255);
	public Color fourthColor = new Color32(37,37,37,255);
	/// <summary>
	/// Start subtracts 0.005 before sizing each dot. With 20 dots the scales run from 0.145 for the
	/// first dot down to 0.05 for the last, so the path tapers away from the ball.
	/// </summary>
	float dotScale=0.15f;
	/// <summary>
	/// MuteAllSounds stops each of these ten sources.
	/// </summary>
	public AudioSource gameMusic_audio, ballTouchingGround_audio, launchBall_audio, basketAndar_audio, basketColliderTouch_audio, wallCollider_audio, coinCollider_audio, lifeCollider_audio, perfectScore_audio, objCollider_audio;
	/// <summary>
	/// Cloth sprites: the basket styles containing "_B" and "_C" show boyBody and girlBody.
	/// </summary>
	public Sprite girlBody,boyBody;


	/// <summary>
	/// Scales the drag vector in GetForce. At 1 the force in newtons equals the pixel drag, and at
	/// 0 no shot has any force.
	/// </summary>
	[Range(0f, 2f)]
	public float power;

	public Vector2 wire_pos;

	/// <summary>
	/// Private and never assigned, so it stays 0. With 0, inDeadZone only matches a release at
	/// exactly the pixel where the press began.
	/// </summary>
	float dead_sens;

	/// <summary>
	/// Set to this object's position in Start, then replaced by the mouse's screen position on each
	/// press. GetForce and inDeadZone measure the drag from it, so during aiming it is in pixels.
	/// </summary>
	Vector3 startPos;
	/// <summary>
	/// True from release until the ball lands on the current counter. Aim ignores input while it is
	/// set.
	/// </summary>
	public bool shot = false;
	public bool aiming = false;

	/// <summary>
	/// Filled in Start with the children of projDot, in transform order.
	/// </summary>
	List<GameObject> projDotList;
	/// <summary>
	/// The tokri_ fields point at the parts of the newest basket. Each landing replaces every one
	/// of them with its own clone, so after the first score they no longer refer to the scene
	/// originals.
	/// </summary>
	public GameObject projDot, theBall,tokri_back, tokri_front, tokri_counter, tokri_smile, tokri_pupilR, tokri_pupilL, tokri_perfect_colR, tokri_perfect_colL, tokri_eyeR, tokri_eyeL, tokri_eyelash, tokri_cloth, tokri_hands, tokri_scoreAnim, tokri_scoreAnim_parent;
	public Sprite normalHands, agressiveHands_left, agressiveHands_right, confusedHands;
	/// <summary>
	/// Fixed z depths reused for the first basket and for every clone, so all baskets keep the same
	/// layering. The depths for the counter and the two rim colliders are declared further down
	/// without initialisers, so they are 0.
	/// </summary>
	float zpos_set_tokri_back =24;
	float zpos_set_tokri_front = 20;
	float zpos_set_tokri_smile = 8;
	float zpos_set_tokri_pupilR = 10;
	float zpos_set_tokri_pupilL = 10;
	float zpos_set_tokri_eyeR = 12;
	float zpos_set_tokri_eyeL = 12;
	float zpos_set_tokri_eyelash = 14;
	float zpos_set_tokri_cloth = 16;
	float zpos_set_tokri_hands = 30;
	float zpos_set_tokri_scoreAnim = 18;

	/// <summary>
	/// Single background objects that are repositioned above the camera as the player climbs; they
	/// are not cloned.
	/// </summary>
	public GameObject stars_1, stars_2, cloud, wires, night_day_ModeObj;
	public Sprite nightModeSprite, dayModeSprite;

	/// <summary>
	/// border_bottom is the ground: it is matched by name on collision and moved 20 units below
	/// each new basket. borderobj and border_obj_trigger follow the camera's height every frame.
	/// </summary>
	public GameObject borderobj, border_obj_trigger, border_bottom, theCamera, scoreInText, paisaInText, lifeInText, paisaCaught, slomoObj;  

	public GameObject menu_bottom, firstLaunchObj;

	/// <summary>
	/// One shared material whose values are toggled: bounciness 0.5 and friction 1 normally, 0.7
	/// and 2 while the ball is inside a wall trigger. Any other collider using this same material
	/// sees the same change.
	/// </summary>
	public PhysicsMaterial2D physicsSettings;

	/// <summary>
	/// Camera depth, also reused as the z of the two border objects.
	/// </summary>
	float zPos = -10f;
	/// <summary>
	/// Suffix of the basket that currently scores. It starts at 1, so the scene's first basket
	/// parts must end in "_1". Each landing increments it together with nameCounter, so the two
	/// stay equal and the next target is always the clone just made.
	/// </summary>
	int CollidernameCounter = 1;
	/// <summary>
	/// Suffix given to the next set of clones. It is incremented before cloning, so the first
	/// clones are named with 2.
	/// </summary>
	int nameCounter = 1;
	/// <summary>
	/// Cleared when the ball touches either rim collider of the current basket, which turns a +2
	/// landing into +1. A +1 landing sets it back to true, and a +2 landing leaves it true.
	/// </summary>
	bool isPerfect = true;
	/// <summary>
	/// Coins added per coin pickup. It is chosen when the pickup is spawned and is set to 0 when
	/// the spawn is a life.
	/// </summary>
	int coin_score_val = 1;
	int life_score_val = 1;



	public Animator rocket_anim,bird_anim, spike_anim, pendu_anim, hori_anim, hor_vert_anim, rot_OpenDoor_anim,score_animator;

	public GameObject bird,rocket, aeroplaneObj, obs_circle, horizontal_obstacle, horizontal_obstacle_parent, tehni, pendu, rotating_spike, hor_vert_obs, hor_vert_obs_parent, rot_OpenDoor;

	public Animator first_launch;
	/// <summary>
	/// Gradient fraction. It rises by 0.02 per normal landing and 0.04 per perfect one, and is not
	/// reset when the score crosses a colour band. Example: at 0.96 a perfect landing makes it
	/// 1.00, that landing's background uses the full end colour, and the next Update resets it to
	/// 0.
	/// </summary>
	public decimal lerp_time = 0;

	/// <summary>
	/// Working copies of the four gradient colours. Each landing resets them to the originals
	/// before lerping.
	/// </summary>
	public Color startColor;
	public Color startColor2;
	public Color startColor3;
	public Color startColor4;

	/// <summary>
	/// cloud_counter cycles 1 to 5 to pick a cloud sprite; star_counter cycles 1 to 2 to alternate
	/// the two star objects.
	/// </summary>
	int cloud_counter;
	int star_counter;

	/// <summary>
	/// Five ball families with five variants each. Start chooses one from the stored
	/// "purchasedBall_Sprite" string.
	/// </summary>
	public Sprite cosco_A_sprite, cosco_B_sprite, cosco_C_sprite, cosco_D_sprite, cosco_E_sprite, basket_A_sprite, basket_B_sprite, basket_C_sprite, basket_D_sprite, basket_E_sprite, volley_A_sprite, volley_B_sprite, volley_C_sprite, volley_D_sprite, volley_E_sprite, beach_A_sprite, beach_B_sprite, beach_C_sprite, beach_D_sprite, beach_E_sprite, googoo_A_sprite, googoo_B_sprite, googoo_C_sprite, googoo_D_sprite, googoo_E_sprite ;
	public Sprite cloud_1,cloud_2,cloud_3,cloud_4,cloud_5;

	/// <summary>
	/// Loop index used only by Start's dot loop; the other loops declare their own.
	/// </summary>
	int i;

	/// <summary>
	/// Runs once. It restores sounds, physics, saved currency, the chosen ball and basket looks and
	/// day or night mode, and places the first basket on a random side. Every basket part must be
	/// positioned before any of them is cloned on the first landing.
	/// </summary>
	void Start(){
		gameMusic_audio.clip = gameMusic_audio.GetComponent<AudioSource> ().clip;
		// Music starts at once. If "isvolMasterOn" is "off", the first Update stops it through
		// MuteAllSounds.
		gameMusic_audio.Play ();

		ballTouchingGround_audio.clip = ballTouchingGround_audio.GetComponent<AudioSource> ().clip;
		launchBall_audio.clip = launchBall_audio.GetComponent<AudioSource> ().clip;
		basketAndar_audio.clip = basketAndar_audio.GetComponent<AudioSource> ().clip;
		basketColliderTouch_audio.clip = basketColliderTouch_audio.GetComponent<AudioSource> ().clip;
		wallCollider_audio.clip = wallCollider_audio.GetComponent<AudioSource> ().clip;
		perfectScore_audio.clip = perfectScore_audio.GetComponent<AudioSource> ().clip;
		coinCollider_audio.clip = coinCollider_audio.GetComponent<AudioSource> ().clip;
		lifeCollider_audio.clip = lifeCollider_audio.GetComponent<AudioSource> ().clip;
		objCollider_audio.clip = objCollider_audio.GetComponent<AudioSource> ().clip;

		// Lets the game render up to 300 frames per second. The obstacle coroutines advance one
		// step per frame, so their speed depends on this.
		Application.targetFrameRate = 300;
		physicsSettings.bounciness = 0.5f;
		physicsSettings.friction = 1f;
		// The ball uses the shared material from the start, with its normal values of 0.5 and 1.
		theBall.GetComponent<Rigidbody2D>().sharedMaterial = physicsSettings;	

		// Default look, kept unless a stored purchase selects another sprite below.
		theBall.GetComponent<SpriteRenderer> ().sprite = cosco_A_sprite;

		// Cloth starts hidden; basket styles "_B" and "_C" show it again.
		tokri_cloth.GetComponent<SpriteRenderer> ().enabled = false;


		startColor = firstColor;
		startColor2 = secondColor;
		startColor3 = thirdColor;
		startColor4 = fourthColor;

		// Time.timeScale is global and survives scene reloads, so it is reset here in case slow
		// motion was active. fixedDeltaTime is scaled with it and comes to 0.02 s at normal speed.
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02F * Time.timeScale;

		// PlayerPrefs.GetInt returns 0 for a missing key, so the tutorial hint shows only while
		// "firstLaunch" is unset or 0. isFirstLaunch starts at 0, so 1 is stored and later starts
		// skip the hint.
		if (PlayerPrefs.GetInt ("firstLaunch") == 0) {
			firstLaunchObj.SetActive (true);
			first_launch.SetBool ("launch", true);
			isFirstLaunch++;
			PlayerPrefs.SetInt ("firstLaunch", isFirstLaunch);
		} else {
			firstLaunchObj.SetActive (false);
		}

		// The ball stays kinematic, so gravity does not move it, until Aim releases the first
		// shot.
		theBall.transform.GetComponent<Rigidbody2D> ().isKinematic = true;
		theBall.transform.GetComponent<Collider2D> ().enabled = true;

		// The slow-motion trigger starts below the first basket and is moved under each new basket
		// on every landing.
		slomoObj.transform.position = new Vector3 (0,-4f,0);

		startPos = transform.position;
		paisaInText.GetComponent<TextMesh> ().text = "Coins: " + PlayerPrefs.GetInt ("Coins");
		lifeInText.GetComponent<TextMesh> ().text = "Lives: " + PlayerPrefs.GetInt ("lives");

		// Cached totals. The trigger handlers read PlayerPrefs again before adding to them.
		coinScore = PlayerPrefs.GetInt ("Coins");
		lifeScore = PlayerPrefs.GetInt ("lives");

		// Collects the children of projDot as GameObjects.
		projDotList = projDot.transform.Cast<Transform> ().ToList ().ConvertAll (t => t.gameObject);

		// Each dot is renamed, hidden until aiming begins, and scaled a little smaller than the
		// one before.
		for (i = 0; i < dotManualCount; i++) {
			dotScale = dotScale - 0.005F;
			projDotList [i].name = "projDot_" + (i + 1);
			projDotList [i].GetComponent<Renderer> ().enabled = false;
			projDotList [i].transform.localScale = new Vector3 (dotScale, dotScale, 0);
		}
		yRandStart = 0;

		xRandStart = 0;
		// Integer Random.Range excludes its upper bound, so randNo is 0 to 8. An even value puts
		// the first basket on the right at x = 1.6 and an odd value puts it on the left at -1.6.
		// From here on, even parity always means the newest basket is on the right.
		randNo = UnityEngine.Random.Range (0, 9);

		if (randNo % 2 == 0) {
			xRandStart = 1.6f;
			tokri_back.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_back);
			// The counter sits 0.279 below the basket's origin. The rim colliders sit 0.249 above
			// it, 0.403 to the right and 0.431 to the left.
			tokri_counter.transform.position = new Vector3 (xRandStart, -0.279f + yRandStart, zpos_set_tokri_counter);

			tokri_front.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_front);
			tokri_smile.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_smile);
			tokri_pupilR.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_pupilR);
			tokri_pupilL.transform.position = new Vector3 (xRandStart + 0.1f, yRandStart, zpos_set_tokri_pupilL);
			tokri_perfect_colR.transform.position = new Vector3 (xRandStart + 0.403f, yRandStart + 0.249f, zpos_set_tokri_perfect_colR);
			tokri_perfect_colL.transform.position = new Vector3 (xRandStart - 0.431f, yRandStart + 0.249f, zpos_set_tokri_perfect_colL);
			tokri_eyeR.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_eyeR);
			tokri_eyeL.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_eyeL);
			tokri_eyelash.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_eyelash);
			tokri_cloth.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_cloth);
			tokri_hands.transform.position = new Vector3 (xRandStart , yRandStart, zpos_set_tokri_hands);
			tokri_scoreAnim.transform.position = new Vector3 (xRandStart , yRandStart + 0.2f, zpos_set_tokri_scoreAnim);

			// The tutorial hint leans toward a basket on the right: it sits at x = -0.38 and is
			// tilted -20 degrees. The other branch mirrors both values.
			first_launch.transform.position = new Vector3 (-0.38f,0,0);
			first_launch.transform.rotation = Quaternion.Euler (0,0,-20);
		} else{
			xRandStart = -1.6f;
			tokri_back.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_back);
			tokri_counter.transform.position = new Vector3 (xRandStart, -0.279f + yRandStart, zpos_set_tokri_counter);

			tokri_front.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_front);
			tokri_smile.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_smile);
			tokri_pupilR.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_pupilR);
			tokri_pupilL.transform.position = new Vector3 (xRandStart + 0.1f, yRandStart, zpos_set_tokri_pupilL);
			tokri_perfect_colR.transform.position = new Vector3 (xRandStart + 0.403f, yRandStart + 0.249f, zpos_set_tokri_perfect_colR);
			tokri_perfect_colL.transform.position = new Vector3 (xRandStart - 0.431f, yRandStart + 0.249f, zpos_set_tokri_perfect_colL);
			tokri_eyeR.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_eyeR);
			tokri_eyeL.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_eyeL);
			tokri_eyelash.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_eyelash);
			tokri_cloth.transform.position = new Vector3 (xRandStart, yRandStart, zpos_set_tokri_cloth);
			tokri_hands.transform.position = new Vector3 (xRandStart , yRandStart, zpos_set_tokri_hands);
			tokri_scoreAnim.transform.position = new Vector3 (xRandStart , yRandStart + 0.2f, zpos_set_tokri_scoreAnim);

			first_launch.transform.position = new Vector3 (0.38f,0,0);
			first_launch.transform.rotation = Quaternion.Euler (0,0,20);
		}
		// The floating score text stays hidden until ScoreCounter_Alpha shows it after a landing.
		tokri_scoreAnim.GetComponent<MeshRenderer> ().enabled = false;
		score_animator.SetBool ("score_anim_set",false);

		// The family is chosen by substring, then the variant by letter. "_A" to "_C" form one
		// chain, while "_D" and "_E" are separate checks that run after it, so the last matching
		// letter wins. An empty value, or one that names no family, leaves cosco_A.
		if (PlayerPrefs.GetString ("purchasedBall_Sprite") == string.Empty) {
			theBall.GetComponent<SpriteRenderer> ().sprite = cosco_A_sprite;
		} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("cosco")) {
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_A")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = cosco_A_sprite;
			} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_B")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = cosco_B_sprite;
			} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_C")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = cosco_C_sprite;
			}
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_D")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = cosco_D_sprite;
			}
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_E")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = cosco_E_sprite;
			}
		} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("basket")) {
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_A")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = basket_A_sprite;
			} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_B")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = basket_B_sprite;
			} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_C")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = basket_C_sprite;
			}
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_D")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = basket_D_sprite;
			}
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_E")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = basket_E_sprite;
			}
		} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("volley")) {
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_A")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = volley_A_sprite;
			} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_B")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = volley_B_sprite;
			} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_C")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = volley_C_sprite;
			}
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_D")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = volley_D_sprite;
			}
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_E")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = volley_E_sprite;
			}
		} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("beach")) {
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_A")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = beach_A_sprite;
			} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_B")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = beach_B_sprite;
			} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_C")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = beach_C_sprite;
			}
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_D")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = beach_D_sprite;
			}
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_E")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = beach_E_sprite;
			}
		} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("googoo")) {
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_A")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = googoo_A_sprite;
			} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_B")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = googoo_B_sprite;
			} else if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_C")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = googoo_C_sprite;
			}
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_D")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = googoo_D_sprite;
			}
			if (PlayerPrefs.GetString ("purchasedBall_Sprite").Contains ("_E")) {
				theBall.GetComponent<SpriteRenderer> ().sprite = googoo_E_sprite;
			}
		}

		// Basket style: "_A" is plain, "_B" adds the boy cloth and "_C" adds the girl cloth and
		// eyelashes. Any other value keeps the scene defaults, with the cloth hidden.
		if (PlayerPrefs.GetString ("choosenBasket").Contains ("_A")) {
			tokri_eyelash.GetComponent<SpriteRenderer> ().enabled = false;
			tokri_hands.GetComponent<SpriteRenderer> ().sprite = normalHands;
			tokri_cloth.GetComponent<SpriteRenderer> ().enabled = false;
		} else if(PlayerPrefs.GetString ("choosenBasket").Contains("_B")){
			tokri_eyelash.GetComponent<SpriteRenderer> ().enabled = false;
			tokri_hands.GetComponent<SpriteRenderer> ().sprite = normalHands;
			tokri_cloth.GetComponent<SpriteRenderer> ().enabled = true;
			tokri_cloth.GetComponent<SpriteRenderer> ().sprite = boyBody;
		}
		else if(PlayerPrefs.GetString ("choosenBasket").Contains("_C")){
			tokri_eyelash.GetComponent<SpriteRenderer> ().enabled = true;
			tokri_hands.GetComponent<SpriteRenderer> ().sprite = normalHands;
			tokri_cloth.GetComponent<SpriteRenderer> ().enabled = true;
			tokri_cloth.GetComponent<SpriteRenderer> ().sprite = girlBody;
		}

		// "on" gives a dark background, white hands and translucent white wires, and places the
		// stars low enough to be seen at the start. A missing key reads as an empty string, is
		// treated as day mode and is written back as "off". Any other value matches neither branch
		// and changes nothing.
		if (PlayerPrefs.GetString ("isDarkModeOn") == "on") {
			theCamera.GetComponent<Camera> ().backgroundColor = new Color32 (37,37,37,255);

			tokri_hands.GetComponent<SpriteRenderer> ().color = new Color32 (255,255,255,255);
			night_day_ModeObj.GetComponent<SpriteRenderer> ().sprite = nightModeSprite;
			wires.GetComponent<SpriteRenderer> ().color = new Color32 (255,255,255,50);
			PlayerPrefs.SetString ("isDarkModeOn", "on");

			stars_1.transform.position = new Vector2 (0.1f,6.08f);
			stars_2.transform.position = new Vector2 (0.1f, 36.4f);
		} else if (PlayerPrefs.GetString ("isDarkModeOn") == "off" || PlayerPrefs.GetString ("isDarkModeOn") == string.Empty) {


			theCamera.GetComponent<Camera> ().backgroundColor = new Color32 (163,211,255,255);
			tokri_hands.GetComponent<SpriteRenderer> ().color = new Color32 (0,0,0,255);
			night_day_ModeObj.GetComponent<SpriteRenderer> ().sprite = dayModeSprite;
			wires.GetComponent<SpriteRenderer> ().color = new Color32 (0,0,0,50);
			PlayerPrefs.SetString ("isDarkModeOn", "off");

			// In day mode the stars start far above the view; a landing brings them down once the
			// score reaches 100.
			stars_1.transform.position = new Vector2 (0.1f,20.08f);
			stars_2.transform.position = new Vector2 (0.1f,50.4f);
		}

	}

	/// <summary>
	/// Fetches the ground and slow-motion objects again by name. GameObject.Find only finds active
	/// objects and returns null when there is no match.
	/// </summary>
	void getObj(){
		border_bottom = GameObject.Find ("Border_Counter_1");
		slomoObj = GameObject.Find ("slomoObj");
	}

	// Update is called once per frame
	void Update () {


		// Refreshed every frame from PlayerPrefs, so changes to lives written anywhere appear at
		// once.
		lifeInText.GetComponent<TextMesh> ().text = "Lives: " + PlayerPrefs.GetInt ("lives");
		if (PlayerPrefs.GetString ("isvolMasterOn") == "off") {
			// This check runs every frame, so while master volume is off any sound a handler
			// starts is stopped on the next frame.
			MuteAllSounds ();
		}
		// lerp_time is a decimal so repeated +0.02/+0.04 steps stay exact; a +0.04 step can pass
		// 0.98 without landing on it.
		if (lerp_time >= 0.98M) {
			lerp_time = 0;
		}

		// Input is handled before the camera moves, so the camera follows the ball's position
		// after this frame's launch.
		Aim ();


		// The ball is found by name every frame. The camera keeps x at 0 and sits 2 units above
		// the ball, and the HUD and side borders keep fixed offsets from it. Example: ball at y =
		// 3 puts the camera at 5 and the score text at 7.75.
		posChange = GameObject.Find ("theBall").transform.position;
		xPos = 0;
		yPos = posChange.y;
		theCamera.transform.position = new Vector3 (xPos, 2 + yPos, zPos);
		scoreInText.transform.position = new Vector3 (0, 4.75f + yPos, 0);
		paisaInText.transform.position = new Vector3 (2.6f, 6.5f + yPos, 0);
		lifeInText.transform.position = new Vector3 (2.6f, 6f + yPos, 0);
		borderobj.transform.position = new Vector3 (-6.8f, 2 + yPos, zPos);
		border_obj_trigger.transform.position = new Vector3 (-6.1f, 2 + yPos, zPos);

		// Per-frame spin increment by score band: 0.5, 1.5, 2.5, 3.5 or 5 degrees per frame, and
		// nothing at a score of 0. ObscircleRot uses rotFactor as the circle's angle, so the
		// circle spins faster at higher scores. Example: at score 60, 100 frames add 250 degrees.
		if (scoreCounter > 0 && scoreCounter <= 25) {
			rotFactor += 0.5f;
		}
		if (scoreCounter > 25 && scoreCounter <= 50) {
			rotFactor += 1.5f;
		}
		if (scoreCounter > 50 && scoreCounter <= 75) {
			rotFactor += 2.5f;
		}
		if (scoreCounter > 75 && scoreCounter <= 100) {
			rotFactor += 3.5f;
		}
		if (scoreCounter > 100) {
			rotFactor += 5f;
		}

	}

	/// <summary>
	/// Leaving either wall trigger restores the normal bounce. Leaving the current basket's cloth
	/// trigger decides the hands' sprite.
	/// </summary>
	void OnTriggerExit2D(Collider2D triggerCollider){
		if (triggerCollider.gameObject.name == "Border_Right_trg") {
			physicsSettings.bounciness = 0.5f;
			physicsSettings.friction = 1f;
			theBall.GetComponent<Rigidbody2D>().sharedMaterial = physicsSettings;	
		}
		if (triggerCollider.gameObject.name == "Border_Left_trg") {
			physicsSettings.bounciness = 0.5f;
			physicsSettings.friction = 1f;
			theBall.GetComponent<Rigidbody2D>().sharedMaterial = physicsSettings;	
		}


		if (triggerCollider.gameObject.name == tokri_cloth.name) {
			// Sprites are compared by their lower-cased string form. Entering the cloth sets
			// confusedHands, so the aggressive branch normally runs on exit; the normal branch
			// applies only if the hands were set back to normalHands in between.
			if (tokri_hands.GetComponent<SpriteRenderer> ().sprite.ToString ().ToLower() == normalHands.ToString ().ToLower()) {
				if (randNo % 2 == 0) {
					tokri_hands.GetComponent<SpriteRenderer> ().sprite = normalHands;
				} else {
					tokri_hands.GetComponent<SpriteRenderer> ().sprite = normalHands;
				}

			} else {
				// Even randNo means the basket is on the right, so the hands face right; odd means
				// left.
				if (randNo % 2 == 0) {
					tokri_hands.GetComponent<SpriteRenderer> ().sprite = agressiveHands_right;
				} else {
					tokri_hands.GetComponent<SpriteRenderer> ().sprite = agressiveHands_left;
				}
			}
		}

	}

	/// <summary>
	/// Handles pickups, wall bounce, the slow-motion zone and the hands reacting as the ball passes
	/// the cloth.
	/// </summary>
	void OnTriggerEnter2D(Collider2D triggerCollider){
		if (triggerCollider.gameObject.name == tokri_cloth.name) {
			tokri_hands.GetComponent<SpriteRenderer> ().sprite = confusedHands;
		}
		// The pickup is deactivated first so it cannot be collected twice. The stored total is
		// read, increased and written back. Example: 12 coins stored and a 10-coin pickup store
		// 22.
		if (triggerCollider.gameObject.name.Contains ("coin_")) {
			triggerCollider.gameObject.SetActive (false);
			coinScore = PlayerPrefs.GetInt ("Coins");
			coinScore = coinScore + coin_score_val;
			coinCollider_audio.Play ();
			PlayerPrefs.SetInt ("Coins", coinScore);
			paisaInText.GetComponent<TextMesh> ().text = "Coins: " + PlayerPrefs.GetInt ("Coins");
		}
		if (triggerCollider.gameObject.name.Contains ("lifeIcon_")) {
			// Both pickups share one spawn position, so the coin sound is stopped in favour of the
			// life sound.
			coinCollider_audio.Stop ();
			lifeCollider_audio.Play ();
			lifeScore = PlayerPrefs.GetInt ("lives");
			triggerCollider.gameObject.SetActive (false);
			lifeScore = lifeScore + life_score_val;
			PlayerPrefs.SetInt ("lives", lifeScore);
			lifeInText.GetComponent<TextMesh> ().text = "Lives: " + PlayerPrefs.GetInt ("lives");
		}



		// Inside a wall trigger the ball bounces more (0.7) and grips more (2). OnTriggerExit2D
		// puts back 0.5 and 1.
		if (triggerCollider.gameObject.name == "Border_Right_trg") {
			wallCollider_audio.Play ();
			physicsSettings.bounciness = 0.7f;
			physicsSettings.friction = 2f;
			theBall.GetComponent<Rigidbody2D>().sharedMaterial = physicsSettings;	
		}
		if (triggerCollider.gameObject.name == "Border_Left_trg") {
			wallCollider_audio.Play ();
			physicsSettings.bounciness = 0.7f;
			physicsSettings.friction = 2f;
			theBall.GetComponent<Rigidbody2D>().sharedMaterial = physicsSettings;	
		}

		// Passing the slow-motion trigger, which sits under the newest basket, slows time briefly.
		if (triggerCollider.gameObject.name == "slomoObj") {
			StartCoroutine (GameinSlowMo ());
		}
	}


	/// <summary>
	/// Handles ground hits, rim touches, landings and obstacle sounds. A landing also advances the
	/// whole level: scoring, the background colour, cloning the next basket, pickups, obstacles and
	/// scenery.
	/// </summary>
	void OnCollisionEnter2D(Collision2D enterCollider){
		if(enterCollider.gameObject.name == borderobj.name){
		}
		// Hitting the ground resets the bounce, stops the music and plays the ground sound;
		// nothing else is changed here.
		if(enterCollider.gameObject.name == border_bottom.name){
			physicsSettings.bounciness = 0.5f;
			physicsSettings.friction = 1f;
			theBall.GetComponent<Rigidbody2D>().sharedMaterial = physicsSettings;	
			gameMusic_audio.Stop ();
			ballTouchingGround_audio.Play ();

		}
		// Only the rims of the current basket count, because the name must carry the
		// CollidernameCounter suffix.
		if(enterCollider.gameObject.name == "Basket_ColR_" + CollidernameCounter){
			isPerfect = false;
			basketColliderTouch_audio.Play ();
		}
		if(enterCollider.gameObject.name == "Basket_ColL_" + CollidernameCounter){
			isPerfect = false;
			basketColliderTouch_audio.Play ();
		}
		// Landing on the current counter. The ball is placed 0.2 above it and made Static so it
		// rests there, and shot is cleared so Aim accepts the next drag.
		if(enterCollider.gameObject.name == "Basket_Counter_" + CollidernameCounter){
			shot = false; //set the ball in an un-shot state
			aiming = false;
			posBasket = enterCollider.gameObject.transform.position;
			xPosBasket = posBasket.x;
			yPosBasket = posBasket.y;
			zPosBasket = 20.5f;
			theBall.transform.position = new Vector3 (xPosBasket,0.2f +yPosBasket,zPosBasket);
			theBall.GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Static;
			// The colliders of the basket just scored are switched off so it can no longer catch
			// or score the ball.
			tokri_back.GetComponent<PolygonCollider2D> ().enabled = false;
			tokri_counter.GetComponent<BoxCollider2D> ().enabled = false;
			tokri_perfect_colL.GetComponent<BoxCollider2D> ().enabled = false;
			tokri_perfect_colR.GetComponent<BoxCollider2D> ().enabled = false;

			// Every reusable obstacle is hidden; the code below may show one again at the new
			// basket.
			obs_circle.SetActive (false);
			pendu.SetActive (false);
			tehni.SetActive (false);
			rotating_spike.SetActive (false);
			horizontal_obstacle.SetActive (false);
			hor_vert_obs.SetActive (false);
			rot_OpenDoor.SetActive (false); 

			score_animator.SetBool ("score_anim_set",false);
			tokri_scoreAnim.GetComponent<MeshRenderer> ().enabled = false;

			// A rim touch scores +1 and adds 0.02 to lerp_time; a clean landing scores +2 and adds
			// 0.04. The next launch sound's pitch records which one it was: 1 or 1.5.
			if (isPerfect == false) {
				scoreCounter++;
				lerp_time += 0.02M;
				basketAndar_audio.Play ();
				// Rounding keeps lerp_time at two decimal places, matching the check in Update.
				lerp_time = Math.Round (lerp_time, 2);
				isPerfect = true;
				tokri_scoreAnim.GetComponent<TextMesh> ().text = "+1";
				// Runs before the basket fields are replaced by clones, so the score label appears
				// at the basket just scored.
				StartCoroutine (ScoreCounter_Alpha ());
				tokri_hands.GetComponent<SpriteRenderer> ().sprite = normalHands;
				launchBall_audio.pitch = 1f;
			} else {
				scoreCounter +=2;
				lerp_time += 0.04M;
				perfectScore_audio.Play ();
				lerp_time = Math.Round (lerp_time, 2);
				tokri_scoreAnim.GetComponent<TextMesh> ().text = "+2";
				StartCoroutine (ScoreCounter_Alpha ());
				tokri_hands.GetComponent<SpriteRenderer> ().sprite = normalHands;
				launchBall_audio.pitch = 1.5f;
			}

			// The old cloth trigger is switched off so the ball cannot trigger the hands of a
			// basket it has left.
			tokri_cloth.GetComponent<CircleCollider2D> ().enabled = false;

			// CollidernameCounter now equals the nameCounter value the clones below will receive.
			CollidernameCounter++;
			// Overwritten on every landing with the current score.
			PlayerPrefs.SetInt ("Current_HighScore",scoreCounter);
			scoreInText.GetComponent<TextMesh> ().text = scoreCounter.ToString ();

			startColor = firstColor;
			startColor2 = secondColor;
			startColor3 = thirdColor;
			startColor4 = fourthColor;
			// Dark mode keeps one flat colour. Day mode picks a band by score and lerps by
			// lerp_time: under 50 from first to second colour, under 100 from second to third,
			// under 150 from third to fourth, and from 150 on a plain fourth. Example: score 20
			// with lerp_time 0.40 gives a colour 40% of the way from first to second.
			if (PlayerPrefs.GetString ("isDarkModeOn") == "on") {
				theCamera.GetComponent<Camera> ().backgroundColor = new Color32 (37,37,37,255);
				PlayerPrefs.SetString ("isDarkModeOn", "on");
			} else if (PlayerPrefs.GetString ("isDarkModeOn") == "off" || PlayerPrefs.GetString ("isDarkModeOn") == string.Empty) {
				PlayerPrefs.SetString ("isDarkModeOn", "off");
				theCamera.GetComponent<Camera> ().backgroundColor = new Color32 (163,211,255,255);

				if (scoreCounter >= 0 && scoreCounter < 50) {
					startColor = firstColor;
					theCamera.GetComponent<Camera> ().backgroundColor = startColor;
					startColor = Color.Lerp (firstColor, secondColor, (float)lerp_time);
					theCamera.GetComponent<Camera> ().backgroundColor = startColor;
				} else if (scoreCounter >= 50 && scoreCounter < 100) {
					startColor2 = secondColor;
					theCamera.GetComponent<Camera> ().backgroundColor = startColor2;
					startColor2 = Color.Lerp (secondColor, thirdColor, (float)lerp_time);
					theCamera.GetComponent<Camera> ().backgroundColor = startColor2;
				} else if (scoreCounter >= 100 && scoreCounter < 150) {
					startColor3 = thirdColor;
					theCamera.GetComponent<Camera> ().backgroundColor = startColor3;
					startColor3 = Color.Lerp (thirdColor, fourthColor, (float)lerp_time);
					theCamera.GetComponent<Camera> ().backgroundColor = startColor3;
				} else if (scoreCounter >= 150) {
					startColor4 = fourthColor;
					theCamera.GetComponent<Camera> ().backgroundColor = startColor4;
				} 
			}

			// Flipping the parity puts every new basket on the side opposite the last one.
			// randHorPos lies between 1 and 1.6 on the right, or between -1 and -1.6 on the left.
			randNo++;

			if (randNo % 2 == 0) {
				randHorPos = UnityEngine.Random.Range (1f, 1.6f);
			} else {
				randHorPos = UnityEngine.Random.Range (-1f, -1.6f);		
			}

			// New baskets sit at 2 × incVertCounter, so they are 2 units apart: the first clone is
			// at y = 2 and the next at y = 4.
			incVertCounter++;
			nameCounter++;
			// Each part is cloned from the current one and takes its place in the field. Clones
			// are renamed with nameCounter because the landing checks and MakeSmall find parts by
			// these exact names.
			tokri_back = Instantiate (tokri_back);
			tokri_back.transform.position = new Vector3 (randHorPos, incVertCounter +1*incVertCounter, zpos_set_tokri_back);
			tokri_back.GetComponent<PolygonCollider2D> ().enabled = true;
			tokri_back.name = "Basket_Back_" + nameCounter;

			tokri_smile = Instantiate (tokri_smile);
			tokri_smile.transform.position = new Vector3 (randHorPos, incVertCounter+1*incVertCounter, zpos_set_tokri_smile);
			tokri_smile.name = "smile_" + nameCounter;

			tokri_pupilR = Instantiate (tokri_pupilR);
			tokri_pupilR.transform.position = new Vector3 (randHorPos, incVertCounter+1*incVertCounter, zpos_set_tokri_pupilR);
			tokri_pupilR.name = "pupil_r_" + nameCounter;


			tokri_pupilL = Instantiate (tokri_pupilL);
			tokri_pupilL.transform.position = new Vector3 (randHorPos+0.1f, incVertCounter+1*incVertCounter, zpos_set_tokri_pupilL);
			tokri_pupilL.name = "pupil_l_" + nameCounter;


			tokri_perfect_colR = Instantiate (tokri_perfect_colR);
			tokri_perfect_colR.transform.position = new Vector3 (randHorPos + 0.403f, incVertCounter+1*incVertCounter + 0.249f, zpos_set_tokri_perfect_colR);
			// The clone copies the collider that was switched off above, so it is switched back on
			// here. The counter clone and the cloth clone below do the same.
			tokri_perfect_colR.GetComponent<BoxCollider2D> ().enabled = true;
			tokri_perfect_colR.name = "Basket_ColR_" + nameCounter;


			tokri_perfect_colL = Instantiate (tokri_perfect_colL);
			tokri_perfect_colL.transform.position = new Vector3 (randHorPos - 0.431f, incVertCounter+1*incVertCounter+ 0.249f, zpos_set_tokri_perfect_colL);
			tokri_perfect_colL.GetComponent<BoxCollider2D> ().enabled = true;
			tokri_perfect_colL.name = "Basket_ColL_" + nameCounter;


			tokri_eyeR = Instantiate (tokri_eyeR);
			tokri_eyeR.transform.position = new Vector3 (randHorPos, incVertCounter+1*incVertCounter, zpos_set_tokri_eyeR);
			tokri_eyeR.name = "eye_r_" + nameCounter;


			tokri_eyeL = Instantiate (tokri_eyeL);
			tokri_eyeL.transform.position = new Vector3 (randHorPos, incVertCounter+1*incVertCounter, zpos_set_tokri_eyeL);
			tokri_eyeL.name = "eye_l_" + nameCounter;


			tokri_eyelash = Instantiate (tokri_eyelash);
			tokri_eyelash.transform.position = new Vector3 (randHorPos, incVertCounter+1*incVertCounter, zpos_set_tokri_eyelash);
			tokri_eyelash.name = "eyelash_" + nameCounter;



			tokri_cloth = Instantiate (tokri_cloth);
			tokri_cloth.transform.position = new Vector3 (randHorPos, incVertCounter+1*incVertCounter, zpos_set_tokri_cloth);
			tokri_cloth.GetComponent<CircleCollider2D> ().enabled = true;
			tokri_cloth.name = "cloth_new_" + nameCounter;


			tokri_hands = Instantiate (tokri_hands);
			tokri_hands.transform.position = new Vector3 (randHorPos, incVertCounter+1*incVertCounter, zpos_set_tokri_hands);
			// A clone copies whatever face the hands had, so it is reset to normal.
			tokri_hands.GetComponent<SpriteRenderer> ().sprite = normalHands;
			tokri_hands.name = "hands_new_" + nameCounter;

			tokri_front = Instantiate (tokri_front);
			tokri_front.transform.position = new Vector3 (randHorPos, incVertCounter+1*incVertCounter, zpos_set_tokri_front);
			tokri_front.name = "Basket_Front_" + nameCounter;

			tokri_counter = Instantiate (tokri_counter);
			tokri_counter.transform.position = new Vector3 (randHorPos, -0.279f + (incVertCounter+1*incVertCounter), zpos_set_tokri_counter);
			tokri_counter.GetComponent<BoxCollider2D> ().enabled = true;
			tokri_counter.name = "Basket_Counter_" + nameCounter;


			// The ground sits 20 units below the new basket. Example: incVertCounter 3 puts the
			// basket at y = 6 and the ground at -14.
			border_bottom.transform.position = new Vector3 (0, -20f + (incVertCounter+1*incVertCounter), 0);
			menu_bottom.transform.position = new Vector3 (0.1494571f, -14.64891f + (incVertCounter + 1 * incVertCounter), 0);
			// Works out to 2 × incVertCounter - 3. Example: incVertCounter 3 puts the slow-motion
			// trigger at y = 3, below the new basket.
			slomoObj.transform.position = new Vector3 (0,-2.5f + (incVertCounter+1*incVertCounter - 0.5f), 0);

			// New coin and life objects are cloned from the last ones and share one random spot. x
			// lies between 0 and randHorPos - 1, toward the screen's centre, and y lies 0.8 to 2
			// above the new basket. Example: randHorPos -1.3 gives an x between -2.3 and 0.
			paisaCaught = Instantiate (paisaCaught);
			life_object = Instantiate (life_object);
			float xCoinRandMin = 0;
			float xCoinRandMax = (randHorPos - 1f);

			float yCoinRandMin = incVertCounter+1*incVertCounter + 0.8f;
			float yCoinRandMax = incVertCounter+1*incVertCounter + 2f;
			float xCoinRand = UnityEngine.Random.Range (xCoinRandMin, xCoinRandMax);
			float yCoinRand = UnityEngine.Random.Range (yCoinRandMin, yCoinRandMax);
			life_object.transform.position = new Vector3 (xCoinRand, yCoinRand, 0);
			life_object.gameObject.SetActive (true);

			life_object.name = "lifeIcon_" + nameCounter;
			paisaCaught.transform.position = new Vector3(xCoinRand, yCoinRand, 0);
			paisaCaught.gameObject.SetActive (true);
			paisaCaught.name = "coin_" + nameCounter;



			// coin_render 0 to 5 (six of ten values) spawns a pickup. coin_score_face then picks
			// 0–10 for 1 coin, 11–20 for 2, 21–30 for 3, 31–40 for 10, and 45–49 for a life.
			// Values 41–44 match no branch, so the 1-coin setup above stays and coin_score_val
			// keeps its last value.
			coin_score_face = UnityEngine.Random.Range (0, 50);

			coin_render = UnityEngine.Random.Range (0, 10);

			if (coin_render <= 5) {
				life_object.GetComponent<CircleCollider2D> ().enabled = false;
				life_object.GetComponent<SpriteRenderer> ().enabled = false;
				paisaCaught.GetComponent<CircleCollider2D> ().enabled = true;
				paisaCaught.GetComponent<SpriteRenderer> ().enabled = true;
				paisaCaught.GetComponent<SpriteRenderer> ().sprite = coin_score_1;
				if (coin_score_face <= 10) {
					paisaCaught.GetComponent<CircleCollider2D> ().enabled = true;
					paisaCaught.GetComponent<SpriteRenderer> ().enabled = true;
					life_object.GetComponent<CircleCollider2D> ().enabled = false;
					life_object.GetComponent<SpriteRenderer> ().enabled = false;
					paisaCaught.GetComponent<SpriteRenderer> ().sprite = coin_score_1;
					coin_score_val = 1;
				} else if (coin_score_face <= 20) {
					paisaCaught.GetComponent<CircleCollider2D> ().enabled = true;
					paisaCaught.GetComponent<SpriteRenderer> ().enabled = true;
					life_object.GetComponent<CircleCollider2D> ().enabled = false;
					life_object.GetComponent<SpriteRenderer> ().enabled = false;
					paisaCaught.GetComponent<SpriteRenderer> ().sprite = coin_score_2;
					coin_score_val = 2;
				} else if (coin_score_face <= 30) {
					paisaCaught.GetComponent<CircleCollider2D> ().enabled = true;
					paisaCaught.GetComponent<SpriteRenderer> ().enabled = true;
					life_object.GetComponent<CircleCollider2D> ().enabled = false;
					life_object.GetComponent<SpriteRenderer> ().enabled = false;
					paisaCaught.GetComponent<SpriteRenderer> ().sprite = coin_score_3;
					coin_score_val = 3;
				} else if (coin_score_face <= 40) {
					paisaCaught.GetComponent<CircleCollider2D> ().enabled = true;
					paisaCaught.GetComponent<SpriteRenderer> ().enabled = true;
					life_object.GetComponent<CircleCollider2D> ().enabled = false;
					life_object.GetComponent<SpriteRenderer> ().enabled = false;
					paisaCaught.GetComponent<SpriteRenderer> ().sprite = coin_score_10;
					coin_score_val = 10;
				}
				else if (coin_score_face >= 45){ 
					paisaCaught.GetComponent<CircleCollider2D> ().enabled = false;
					paisaCaught.GetComponent<SpriteRenderer> ().enabled = false;
					life_object.GetComponent<CircleCollider2D> ().enabled = true;
					life_object.GetComponent<SpriteRenderer> ().enabled = true;
					paisaCaught.GetComponent<SpriteRenderer> ().sprite = life_icon;
					life_score_val = 1;
					coin_score_val = 0;
				}
			} else {
				// No pickup this time. The next landing clones these and activates the clones
				// again.
				paisaCaught.SetActive (false);
				life_object.SetActive (false);
			}

			// Half of the ten values are even and may spawn an obstacle. Below score 10 none
			// spawns. From 10 to 49, values 1–5 of 0–6 start a flying or side obstacle. From 50 to
			// 79 one of three always starts. From 80 on, values 1–10 of 0–10 start one of ten. The
			// decider picked from 0–14 is replaced in every band that uses it.
			randObs_Generation = UnityEngine.Random.Range (0, 10);
			randObs_Decider = UnityEngine.Random.Range (0, 15);
			if (randObs_Generation % 2 == 0) {
				if (scoreCounter >= 0 && scoreCounter < 10) {
					randObs_Generation = 1;
				} else if (scoreCounter >= 10 && scoreCounter < 50) {
					randObs_Decider = UnityEngine.Random.Range (0, 7);
					if (randObs_Decider == 1) {
						StartCoroutine (planeanim ());
					} else if (randObs_Decider == 2) {
						StartCoroutine (birdanim ());
					} else if (randObs_Decider == 3) {
						StartCoroutine (rocketanim ());
					} else if (randObs_Decider == 4) {
						StartCoroutine (tehniShow ());
					} else if (randObs_Decider == 5) {
						StartCoroutine (hori_vertical_obs ());
					}
				} else if (scoreCounter >= 50 && scoreCounter < 80) {

					randObs_Decider = UnityEngine.Random.Range (1, 4);
					if (randObs_Decider == 1) {
						StartCoroutine (ObscircleRot (0.01f));
					} else if (randObs_Decider == 2) {
						StartCoroutine (penduWork ());
					} else if (randObs_Decider == 3) {
						StartCoroutine (horizontal_obs ());
					}
				}

				else if (scoreCounter >= 80) {

					randObs_Decider = UnityEngine.Random.Range (0, 11);
					if (randObs_Decider == 1) {
						StartCoroutine (rot_spike ());
					} else if (randObs_Decider == 2) {
						StartCoroutine (open_door_rot ());
					} else if (randObs_Decider == 3) {
						StartCoroutine (ObscircleRot (0.01f));
					} else if (randObs_Decider == 4) {
						StartCoroutine (penduWork ());
					} else if (randObs_Decider == 5) {
						StartCoroutine (horizontal_obs ());
					} else if (randObs_Decider == 6) {
						StartCoroutine (planeanim ());
					} else if (randObs_Decider == 7) {
						StartCoroutine (birdanim ());
					} else if (randObs_Decider == 8) {
						StartCoroutine (rocketanim ());
					} else if (randObs_Decider == 9) {
						StartCoroutine (tehniShow ());
					} else if (randObs_Decider == 10) {
						StartCoroutine (hori_vertical_obs ());
					}
				} else if (randObs_Decider > 10) {
				}
			} else {
			}

			incNameCounter++;

			// At night, every 14th basket moves one star object 9.5 or 10 units above the camera,
			// alternating stars_2 and stars_1; otherwise both are kept active. In day mode stars
			// and white hands appear only from score 100; below that the stars are hidden.
			if (PlayerPrefs.GetString ("isDarkModeOn") == "on") {
				if (nameCounter % 14 == 0) {
					star_counter++;
					if (star_counter == 1) {
						stars_2.SetActive (true);
						stars_2.transform.position = new Vector3(0.1f, theCamera.transform.position.y + 9.5f, 40);
					} else if (star_counter == 2) {
						stars_1.SetActive (true);
						stars_1.transform.position = new Vector3(0.1f, theCamera.transform.position.y + 10, 40);
						star_counter = 0;
					}
				} else {
					stars_1.SetActive (true);
					stars_2.SetActive (true);
				}
			} else if (PlayerPrefs.GetString ("isDarkModeOn") == "off" || PlayerPrefs.GetString ("isDarkModeOn") == string.Empty) {
				if (scoreCounter >= 100) {
					tokri_hands.GetComponent<SpriteRenderer> ().color = new Color32 (255,255,255,255);
					if (nameCounter % 14 == 0) {
						star_counter++;
						if (star_counter == 1) {
							stars_2.SetActive (true);
							stars_2.transform.position = new Vector3(0.1f, theCamera.transform.position.y + 9.5f, 40);
						} else if (star_counter == 2) {
							stars_1.SetActive (true);
							stars_1.transform.position = new Vector3(0.1f, theCamera.transform.position.y + 10, 40);
							star_counter = 0;
						}
					} else if (nameCounter % 14 == 0) {
						star_counter++;
						if (star_counter == 1) {
							stars_2.SetActive (true);
							stars_2.transform.position = new Vector3(0.1f, theCamera.transform.position.y + 9.5f, 40);
						} else if (star_counter == 2) {
							stars_1.SetActive (true);
							stars_1.transform.position = new Vector3(0.1f, theCamera.transform.position.y + 10, 40);
							star_counter = 0;
						}
					}
				} else {
					stars_1.SetActive (false);
					stars_2.SetActive (false);
				}
			}
			// Every 8th basket moves the cloud 7 units above the camera, on the side opposite the
			// new basket, and its sprite cycles through the five clouds.
			if (nameCounter % 8 == 0) {
				cloud_counter++;
				if (randNo % 2 == 0) {
					cloud.transform.position = new Vector3 (-2.25f, theCamera.transform.position.y + 7, 35f);
				} else {
					cloud.transform.position = new Vector3 (2.25f, theCamera.transform.position.y + 7, 35f);
				}
				if (cloud_counter == 1) {
					cloud.GetComponent<SpriteRenderer> ().sprite = cloud_1;
				} else if (cloud_counter == 2) {
					cloud.GetComponent<SpriteRenderer> ().sprite = cloud_2;
				} else if (cloud_counter == 3) {
					cloud.GetComponent<SpriteRenderer> ().sprite = cloud_3;
				} else if (cloud_counter == 4) {
					cloud.GetComponent<SpriteRenderer> ().sprite = cloud_4;
				} else if (cloud_counter == 5) {
					cloud.GetComponent<SpriteRenderer> ().sprite = cloud_5;
					cloud_counter = 0;
				}
			}
			// While the score is below 100, every 10th basket moves the wires up to 7 units above
			// the camera until nameCounter reaches 80. At 90 their renderer is switched off.
			if (scoreCounter < 100) {
				
				if (nameCounter % 10 == 0) {
					if (nameCounter < 81) {
						wires.transform.position = new Vector3(-0.037f, theCamera.transform.position.y + 7, 30f); 
					} else {
						wires.GetComponent<SpriteRenderer> ().enabled = false;
					}
				} else {
				}
			}
		}
		// Any reusable obstacle, matched by name, plays the hit sound.
		if (enterCollider.gameObject.name == aeroplaneObj.name || enterCollider.gameObject.name == obs_circle.name || enterCollider.gameObject.name == pendu.name || enterCollider.gameObject.name == horizontal_obstacle.name || enterCollider.gameObject.name == bird.name || enterCollider.gameObject.name == rocket.name || enterCollider.gameObject.name == tehni.name || enterCollider.gameObject.name == rotating_spike.name || enterCollider.gameObject.name == hor_vert_obs.name || enterCollider.gameObject.name == rot_OpenDoor.name) {
			objCollider_audio.Play ();
		}
	}

	/// <summary>
	/// Moves the single score label to 1.4 units left of the basket just scored. It plays the score
	/// animation for one second, then hides the label again. The flag has just been set, so the
	/// first branch always runs.
	/// </summary>
	IEnumerator ScoreCounter_Alpha(){
		tokri_scoreAnim_parent.transform.position = new Vector3 (tokri_back.transform.position.x - 1.4f, tokri_back.transform.position.y, 0);
		tokri_scoreAnim.GetComponent<MeshRenderer> ().enabled = true;


		score_animator.SetBool ("score_anim_set", true);
		if (score_animator.GetBool ("score_anim_set")) {
			yield return new WaitForSeconds (1f);
			score_animator.SetBool ("score_anim_set", false);
			tokri_scoreAnim.GetComponent<MeshRenderer> ().enabled = false;
		} else {
			yield return new WaitForSeconds(0.01f);
		}
		yield return new WaitForSeconds(0.01f);
	}


	/// <summary>
	/// Shows the door 0.5 above the new basket and 0.6 toward the screen's centre: left of a
	/// right-side basket, right of a left-side one.
	/// </summary>
	IEnumerator open_door_rot(){
		rot_OpenDoor.SetActive (true);
		if (randNo % 2 == 0) {
			rot_OpenDoor.transform.position = new Vector3 (tokri_back.transform.position.x - 0.6f, tokri_back.transform.position.y +0.5f, 0);
		} else { 
			rot_OpenDoor.transform.position = new Vector3 (tokri_back.transform.position.x + 0.6f, tokri_back.transform.position.y + 0.5f, 0);
		}
		yield return new WaitForSeconds (0.01f);
	}

	/// <summary>
	/// Shows the obstacle at the new basket's x, with its parent at the basket. Both parity
	/// branches place it the same way.
	/// </summary>
	IEnumerator hori_vertical_obs(){
		hor_vert_obs.SetActive (true);
		if (randNo % 2 != 0) {
			hor_vert_obs_parent.transform.position = new Vector3(tokri_back.transform.position.x, tokri_back.transform.position.y, 0);
			hor_vert_obs.transform.position = new Vector3 (tokri_back.transform.position.x, 0, 0);
		} else {
			hor_vert_obs_parent.transform.position = new Vector3(tokri_back.transform.position.x, tokri_back.transform.position.y, 0);
			hor_vert_obs.transform.position = new Vector3 (tokri_back.transform.position.x, 0, 0);
		}

		yield return new WaitForSeconds (0.01f);
	}

	/// <summary>
	/// Flies the rocket across the screen, starting 3 units below the camera height taken at the
	/// start. Each step moves x by 0.02 and y up by 0.01, so a crossing from -3.6 to 3.6 takes
	/// about 360 steps and climbs about 3.6. WaitForSeconds resumes no sooner than the next frame,
	/// so there is one step per frame at most.
	/// </summary>
	IEnumerator rocketanim(){
		rocket.transform.localScale = new Vector3 (rocket.transform.localScale.x,rocket.transform.localScale.y,rocket.transform.localScale.z);
		if (randNo % 2 != 0) {
			rocketPosY = new Vector3 (0, theCamera.transform.position.y - 3, 0);
			rocketxValLeft = -3.6f;
			rocket.transform.localScale = new Vector3 (rocket.transform.localScale.x,rocket.transform.localScale.y,rocket.transform.localScale.z);
			float y_incre = 0.1f;
			for (int rocketctr = 1; rocketctr > 0; rocketctr++) {
				rocketxValLeft += 0.02f;
				y_incre += 0.01f;
				if (rocketxValLeft < 3.6f) {
					rocket.transform.position = new Vector3 (rocketxValLeft,rocketPosY.y+y_incre, 0);
					rocket.transform.rotation = Quaternion.Euler (0, 0, -62.8f);
					rocket_anim.SetBool ("rocket_show", true);
					yield return new WaitForSeconds (0.001f);
				} else {
					rocket_anim.SetBool ("rocket_show", false);
					rocketxValLeft = -3.2f;
					break;
				}
			}
		} else {
			// An even randNo, meaning the basket is on the right, flies the rocket from right to
			// left instead.
			rocketPosY = new Vector3 (0, theCamera.transform.position.y - 3, 0);
			float rocketxValRight = 3.6f;
			float y_height = 0.1f;
			// The rocket's x scale is negated so it faces the right-to-left direction, and negated
			// back when the flight ends.
			rocket.transform.localScale = new Vector3 (-rocket.transform.localScale.x,rocket.transform.localScale.y,rocket.transform.localScale.z);
			for (int rocketctr = 1; rocketctr > 0; rocketctr++) {
				rocketxValRight -= 0.02f;
				y_height += 0.01f;
				if (rocketxValRight > -3.6f) {
					rocket.transform.position = new Vector3 (rocketxValRight,rocketPosY.y +y_height, 0);
					rocket.transform.rotation = Quaternion.Euler (0, 0, 62.8f);
					rocket_anim.SetBool ("rocket_show", true);
					yield return new WaitForSeconds (0.001f);
				} else {
					rocket_anim.SetBool ("rocket_show", false);
					rocketxValRight = 3.6f;
					rocket.transform.localScale = new Vector3 (-rocket.transform.localScale.x,rocket.transform.localScale.y,rocket.transform.localScale.z);
					break;
				}
			}
		}

	}
	/// <summary>
	/// The bird picks its own side: 5 of the 9 values of birdRandSide are even and fly left to
	/// right. It flies 1.5 above the camera height taken at the start, moving 0.02 per step, about
	/// 375 steps to cross 7.5 units. The loop is capped at 10000 steps.
	/// </summary>
	IEnumerator birdanim(){
		bird.SetActive (true);
		birdRandSide = UnityEngine.Random.Range (0, 9);
		birdPosY_Plane = new Vector3 (0, theCamera.transform.position.y, 0);
		if (birdRandSide % 2 == 0) {
			birdxValLeft = -3.75f;
			bird.transform.localScale = new Vector3 (bird.transform.localScale.x,bird.transform.localScale.y,bird.transform.localScale.z);
			for (int birdctr = 0; birdctr < 10000; birdctr++) {
				birdxValLeft += 0.02f;
				if (birdxValLeft < 3.75) {
					bird_anim.SetBool ("bird_bool", true);
					bird.transform.position = new Vector3 (birdxValLeft,birdPosY_Plane.y+1.5f, 0);
					yield return new WaitForSeconds (0.001f);
				} else {
					bird_anim.SetBool ("bird_bool", false);
					planexValLeft = -3.75f;
					break;
				}
			}
		} else {
			birdxValLeft = 3.75f;
			// Flying right to left, the bird is mirrored on x; the else branch mirrors it back
			// when the flight ends.
			bird.transform.localScale = new Vector3 (-bird.transform.localScale.x,bird.transform.localScale.y,bird.transform.localScale.z);
			for (int birdctr = 0; birdctr < 10000; birdctr++) {
				birdxValLeft -= 0.02f;
				if (birdxValLeft > -3.75) {
					bird_anim.SetBool ("bird_bool", true);
					bird.transform.position = new Vector3 (birdxValLeft,birdPosY_Plane.y+1.5f, 0);
					yield return new WaitForSeconds (0.001f);
				} else {
					bird_anim.SetBool ("bird_bool", false);
					birdxValLeft = 3.75f;
					bird.transform.localScale = new Vector3 (bird.transform.localScale.x*-1,bird.transform.localScale.y,bird.transform.localScale.z);
					break;
				}
			}
		}
	}


	/// <summary>
	/// Shows the pendulum 2.5 units above the new basket, at the basket's depth; both branches are
	/// the same.
	/// </summary>
	IEnumerator penduWork(){
		pendu.SetActive (true);
		if (randNo % 2 == 0) {
			pendu.transform.position = new Vector3 (tokri_back.transform.position.x,tokri_back.transform.position.y + 2.5f,tokri_back.transform.position.z); 
		} else {
			pendu.transform.position = new Vector3 (tokri_back.transform.position.x,tokri_back.transform.position.y + 2.5f,tokri_back.transform.position.z); 
		}
		yield return new WaitForSeconds (0.01f);
	}


	/// <summary>
	/// Shows the spike at the fixed x of rotX, 0.01, and 0.3 above the camera height.
	/// </summary>
	IEnumerator rot_spike(){
		rotating_spike.SetActive (true);
		rotY = new Vector3 (0, theCamera.transform.position.y + 0.3f, 0);

		rotating_spike.transform.position = new Vector3 (rotX, rotY.y, 0);
		yield return new WaitForSeconds (0.01f);
	}

	/// <summary>
	/// Shows the obstacle on the side away from the new basket, at x = 2.7 or -2.7 and 1.5 above
	/// it, tilted 120 or -120 degrees toward the centre.
	/// </summary>
	IEnumerator tehniShow(){
		tehni.SetActive (true);
		if (randNo % 2 == 0) {
			tehni.transform.position = new Vector3(2.7f,tokri_back.transform.position.y+1.5f,tokri_back.transform.position.z);
			tehni.transform.rotation = Quaternion.Euler (tehni.transform.rotation.x, tehni.transform.rotation.y, 120f);
			yield return new WaitForSeconds (0.01f);
		} else {
			tehni.transform.position = new Vector3(-2.7f,tokri_back.transform.position.y+1.5f,tokri_back.transform.position.z);
			tehni.transform.rotation = Quaternion.Euler (tehni.transform.rotation.x, tehni.transform.rotation.y,  -120f);
			yield return new WaitForSeconds (0.01f);
		}
	}
	/// <summary>
	/// Every call takes a new run number, and an older run stops once it sees a newer one.
	/// rotFactor is reset to 1 and then grows each frame in Update, so the angle set here keeps
	/// increasing. The rotwaitsecs argument is always replaced by 0.01.
	/// </summary>
	IEnumerator ObscircleRot(float rotwaitsecs){
		obs_circle.SetActive (true);
		circleRunCounter += 1;
		int run = circleRunCounter;
		rotFactor = 1;
		circleRot = 1;
		rotwaitsecs = 0.01f;
		circleRot = 1;	
		// circleRot only increases, so this loop keeps the circle on the current basket until the
		// circle is chosen again and a newer run takes over.
		while (circleRot > 0 && run == circleRunCounter) {
				// tokri_back is read again on every step, so after the next landing the circle
				// jumps to the newer basket even while hidden.
				obs_circle.transform.position = tokri_back.transform.position;
				obs_circle.transform.rotation = Quaternion.Euler (0, 0, rotFactor);
				rotwaitsecs = 0.01f;
				yield return new WaitForSeconds (rotwaitsecs);
				circleRot++;
			}
	}

	/// <summary>
	/// The plane picks its own side the same way the bird does. It flies 1.5 above the camera
	/// height taken at the start, moving 0.01 per step, about 750 steps to cross. It is left active
	/// after its crossing.
	/// </summary>
	IEnumerator planeanim(){
		aeroplaneObj.SetActive (true);
		planeRandSide = UnityEngine.Random.Range (0, 9);
		cameraPosY_Plane = new Vector3 (0, theCamera.transform.position.y, 0);
		if (planeRandSide % 2 == 0) {
			planexValLeft = -3.75f;
			aeroplaneObj.transform.localScale = new Vector3 (aeroplaneObj.transform.localScale.x,aeroplaneObj.transform.localScale.y,aeroplaneObj.transform.localScale.z);
			for (int planectr = 0; planectr < 1000000; planectr++) {
				planexValLeft += 0.01f;
				if (planexValLeft < 3.75) {
					aeroplaneObj.transform.position = new Vector3 (planexValLeft,cameraPosY_Plane.y+1.5f, 0);
					yield return new WaitForSeconds (0.001f);
				} else {
					planexValLeft = -3.75f;
					break;
				}
			}
		} else {
			planexValLeft = 3.75f;
			aeroplaneObj.transform.localScale = new Vector3 (-aeroplaneObj.transform.localScale.x,aeroplaneObj.transform.localScale.y,aeroplaneObj.transform.localScale.z);
			for (int planectr = 0; planectr < 1000000; planectr++) {
				planexValLeft -= 0.01f;
				if (planexValLeft > -3.75) {
					aeroplaneObj.transform.position = new Vector3 (planexValLeft,cameraPosY_Plane.y+1.5f, 0);
					yield return new WaitForSeconds (0.001f);
				} else {
					planexValLeft = 3.75f;
					aeroplaneObj.transform.localScale = new Vector3 (aeroplaneObj.transform.localScale.x*-1,aeroplaneObj.transform.localScale.y,aeroplaneObj.transform.localScale.z);
					break;
				}
			}
		}
	}
	/// <summary>
	/// Puts the obstacle's parent 1 unit above the camera and the obstacle at the edge opposite the
	/// new basket: x = -3.5 when the basket is on the right, 3.5 when it is on the left. The
	/// matching animator flag then drives its motion.
	/// </summary>
	IEnumerator horizontal_obs(){
		obsPosY = new Vector3 (0, theCamera.transform.position.y+1, 0);
		if (randNo % 2 != 0) {
			horizontal_obstacle_parent.transform.position = new Vector3 (theCamera.transform.position.x,1+theCamera.transform.position.y,0);
			horizontal_obstacle.transform.position = new Vector3 (-3.5f, obsPosY.y, 0);
			horizontal_obstacle.SetActive (true);
			hori_anim.SetBool ("left-hori_set", true);
		} else {
			horizontal_obstacle_parent.transform.position = new Vector3 (theCamera.transform.position.x,1+theCamera.transform.position.y,0);
			horizontal_obstacle.transform.position = new Vector3 (3.5f, obsPosY.y, 0);
			horizontal_obstacle.SetActive (true);
			hori_anim.SetBool ("right_hori_set", true);
		}
		yield return new WaitForSeconds (0.001f);
	}
	/// <summary>
	/// Started on every release. The first call only counts. Each later call advances countershit
	/// and shrinks that basket's 13 parts to scale 0.3, 0.2 and 0.1, 0.03 scaled seconds apart,
	/// then destroys them. With countershit starting at 0, the second shot, taken from basket 1,
	/// removes basket 1: the one the ball has just left.
	/// </summary>
	IEnumerator MakeSmall(){

		deleteAnim = 0.3f;
		waitforit = 0.03f;
		currentcounter ++;
		if (currentcounter > 1) {
			countershit = countershit + 1;
			if (GameObject.Find ("Basket_Back_" + countershit) == null) {
			}
			// Find returns null for a missing part, and using it throws. The catch then skips the
			// rest of that step, but the later steps still run.
			try{
			GameObject.Find ("Basket_Back_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_Front_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_Counter_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("smile_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("pupil_r_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("pupil_l_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_ColR_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_ColL_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("eye_r_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("eye_l_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("eyelash_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("cloth_new_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("hands_new_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);

			}catch(NullReferenceException){
			}
			yield return new WaitForSeconds (waitforit);
			try{
			deleteAnim = 0.2f;
			GameObject.Find ("Basket_Back_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_Front_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_Counter_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("smile_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("pupil_r_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("pupil_l_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_ColR_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_ColL_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("eye_r_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("eye_l_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("eyelash_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("cloth_new_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("hands_new_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);

			}catch(NullReferenceException){
			}
			yield return new WaitForSeconds (waitforit);
			try{
			deleteAnim = 0.1f;
			GameObject.Find ("Basket_Back_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_Front_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_Counter_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("smile_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("pupil_r_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("pupil_l_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_ColR_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("Basket_ColL_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("eye_r_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("eye_l_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("eyelash_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("cloth_new_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			GameObject.Find ("hands_new_" + countershit).transform.localScale = new Vector3 (deleteAnim, deleteAnim, 0);
			}catch(NullReferenceException){
			}
			yield return new WaitForSeconds (waitforit);
			try{
			Destroy(GameObject.Find ("Basket_Back_"+countershit));
			Destroy(GameObject.Find ("Basket_Front_"+countershit));
			Destroy(GameObject.Find ("Basket_Counter_"+countershit));
			Destroy(GameObject.Find ("smile_"+countershit));
			Destroy(GameObject.Find ("pupil_r_"+countershit));
			Destroy(GameObject.Find ("pupil_l_"+countershit));
			Destroy(GameObject.Find ("Basket_ColR_"+countershit));
			Destroy(GameObject.Find ("Basket_ColL_"+countershit));
			Destroy(GameObject.Find ("eye_r_"+countershit));
			Destroy(GameObject.Find ("eye_l_"+countershit));
			Destroy(GameObject.Find ("eyelash_"+countershit));
			Destroy(GameObject.Find ("cloth_new_"+countershit));
			Destroy(GameObject.Find ("hands_new_"+countershit));

			}catch(NullReferenceException){
			}
		}
	}

	/// <summary>
	/// Slows time to 9% and scales the physics step with it, to 0.0018 s. WaitForSeconds counts
	/// scaled time, so 0.075 s lasts about 0.83 s in real time before normal speed returns.
	/// </summary>
	IEnumerator GameinSlowMo(){
		Time.timeScale = 0.09f;
		Time.fixedDeltaTime = 0.02F * Time.timeScale;
		yield return new WaitForSeconds (0.075f);
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02F * Time.timeScale;
	}

	IEnumerator RestartGame(){
		yield return new WaitForSeconds (0);
	}
	/// <summary>
	/// Only the button reading exactly 1 counts as held. The first frame of a press records the
	/// start point; every held frame redraws the predicted path. On release the shot is cancelled
	/// if the pointer is in the dead zone or at screen x ≤ 0. Otherwise the ball is made dynamic,
	/// pushed by GetForce, and the previous basket starts shrinking.
	/// </summary>
	void Aim(){
		if (shot)
			return;

		if (Input.GetAxis ("Fire1") == 1) {
			if (!aiming) {
				aiming = true;
				
				startPos = Input.mousePosition; // set the start position of the stroke
				
				CalculatePath (); // do this immediately so projectory appears on first click
				ShowPath ();
			}
			else{
				CalculatePath ();
				ShowPath ();
			}
		} else if (aiming && !shot) {
			if (inDeadZone (Input.mousePosition) || inReleaseZone(Input.mousePosition)) {
				aiming = false;
				HidePath ();
				return;
			} else {
				theBall.transform.GetComponent<Rigidbody2D> ().isKinematic = false;
				theBall.transform.GetComponent<Collider2D> ().enabled = true;
				theBall.transform.GetComponent<Rigidbody2D> ().AddForce (GetForce (Input.mousePosition));
				shot = true;
				aiming = false;

				HidePath ();
				launchBall_audio.Play ();
				try{
				StartCoroutine (MakeSmall ());
				}catch(NullReferenceException){
				}
			}
		}
	}

	/// <summary>
	/// Slingshot drag: the force points from the current pointer back to the press point, in
	/// pixels. Only a leftward pull below -250 and an upward pull above 500 are capped. Example:
	/// press at (500, 300) and release at (700, -400) give (-200, 700), capped to (-200, 500), then
	/// multiplied by power. It also hides the tutorial hint on every call.
	/// </summary>
	Vector2 GetForce(Vector3 mouse){
		firstLaunchObj.SetActive (false);
		power_x = startPos.x - mouse.x;
		power_y = startPos.y - mouse.y;

		if (power_x <= -250) {
			power_x = -250f;
		} else {

		}

		if (power_y > 500) {
			power_y = 500f;
		} else {

		}

		maxPower = new Vector2 (power_x, power_y) * power;

		return maxPower;
	}
	private float power_x;
	private float power_y;

	/// <summary>
	/// True when the pointer is within dead_sens pixels of the press point on both axes.
	/// </summary>
	bool inDeadZone(Vector2 mouse){
		if (Mathf.Abs (startPos.x - mouse.x) <= dead_sens && Mathf.Abs (startPos.y - mouse.y) <= dead_sens) {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// True when the pointer is at or beyond the left edge of the screen, x ≤ 0.
	/// </summary>
	bool inReleaseZone(Vector2 mouse){
		if (mouse.x <= 0) {
			return true;
		} else {
			return false;
		}
	}

	// Show projectory before release //

	void CalculatePath()
	{
		// Treats the force as acting for one fixed step on this object's Rigidbody2D, giving
		// velocity = F × dt / m. Dot i is drawn at t = i/30 s, so 20 dots cover 0 to about 0.63 s.
		// Example: force (0, 500), dt 0.02 and mass 1 give (0, 10); with gravity of -9.81 the dot
		// at t = 0.5 is about 3.77 above the start.
		Vector2 vel = GetForce(Input.mousePosition) * Time.fixedDeltaTime / GetComponent<Rigidbody2D>().mass;

		for (int i = 0; i < dotManualCount; i++){
			projDotList [i].GetComponent<Renderer> ().enabled = true;
			float t = i / 30f;
			Vector3 point = PathPoint (transform.position, vel, t);
			// All dots share one depth, 21.5.
			point.z = 21.5f;
			projDotList[i].transform.position = point;
		}
	}

	Vector2 PathPoint(Vector2 startP, Vector2 startVel, float t)
	{
		// Constant-acceleration motion from the start point. It ignores drag and collisions, so
		// the drawn path matches the flight only until the ball hits something.
		return startP + startVel * t + 0.5f * Physics2D.gravity * t * t;
	}

	void HidePath()
	{
		// Used when aiming ends, whether the shot was fired or cancelled.
		for (int i = 0; i < dotManualCount; i++){
			projDotList[i].GetComponent<Renderer>().enabled = false;
		}
	}

	void ShowPath()
	{
		for (int i = 0; i < dotManualCount; i++){
			projDotList[i].GetComponent<Renderer>().enabled = true;
		}
	}

	void MuteAllSounds(){
		// Stopping does not disable the sources, so any sound played later is heard until the next
		// Update stops it again.
		ballTouchingGround_audio.Stop ();
		basketAndar_audio.Stop ();
		basketColliderTouch_audio.Stop ();
		gameMusic_audio.Stop ();
		launchBall_audio.Stop ();
		wallCollider_audio.Stop ();
		perfectScore_audio.Stop ();
		coinCollider_audio.Stop ();
		lifeCollider_audio.Stop ();
		objCollider_audio.Stop ();
	}


	/// <summary>
	/// Incremented once on the first launch and stored as 1 under "firstLaunch".
	/// </summary>
	int isFirstLaunch;
	float zpos_set_tokri_counter;
	float zpos_set_tokri_perfect_colR;
	float zpos_set_tokri_perfect_colL;
	float deleteAnim;
	float xPos, yPos;
	float xRandStart, yRandStart;
	Vector3 posChange;
	int scoreCounter;
	float randHorPos;
	/// <summary>
	/// Counts landings and sets each new basket's height to twice this value.
	/// </summary>
	float incVertCounter;
	int incNameCounter;
	float xPosBasket, yPosBasket, zPosBasket;
	Vector3 posBasket;
	/// <summary>
	/// Its parity always matches the side of the newest basket: even is the right, odd the left.
	/// </summary>
	int randNo;
	float waitforit;
	/// <summary>
	/// countershit and currentcounter are public, so values set in the inspector shift which basket
	/// suffix MakeSmall removes.
	/// </summary>
	public int countershit;
	public int currentcounter;

	public Sprite coin_score_1,coin_score_2, coin_score_3, coin_score_10, coin_score_50, coin_score_100, life_icon;
	int coinScore;
	public int lifeScore;
	int coin_score_face;
	int coin_render;
	public GameObject life_object;
	/// <summary>
	/// Floats that only ever hold whole numbers from the integer Random.Range, which the equality
	/// checks rely on.
	/// </summary>
	float randObs_Decider, randObs_Generation;
	Vector3 DoorrotY;
	Vector3 verPosy;
	Vector3 rocketPosY;
	Vector3 birdPosY_Plane;
	int birdRandSide;
	Vector3 rotY;
	float rotX = 0.01f;
	float rotFactor;
	/// <summary>
	/// Run number for ObscircleRot; only the loop holding the latest number keeps moving the
	/// circle.
	/// </summary>
	int circleRunCounter;
	float circleRot = 1;
	Vector3 cameraPosY_Plane;
	int planeRandSide;
	Vector3 obsPosY;
	float planexValLeft = -3.75f;
	float rocketxValLeft = -3f;
	float birdxValLeft = -3.75f;
}
