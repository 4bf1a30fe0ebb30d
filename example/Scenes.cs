// The example's scenes, in place of Unity's .unity files: each creates in code the objects that its
// scripts reference or look up. Art and sound are blank placeholders named after their field,
// except where the code tests a name.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// The tests load scenes by these names, so they must match the names registered below.
	/// </summary>
	public const string splash = "Splash", game = "Game";
	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();

	public static void Register () {
		Add (splash, 0, Splash);
		Add ("MainMenu", 1, MainMenu);
		Add ("loadingscreen", 2, LoadingScreen);
		Add ("help_scene_loading", 3, Tutorial);
		Add ("Store", 4, Store);
		Add (game, 5, Game);
		Add ("Store_Baskets", 6, BasketStore);
	}

	// Builds the scene, then gives every field that is still empty a placeholder named after it.
	static void Add (string name, int buildIndex, Action build) {
		Engine.AddScene (name, buildIndex, () => {
			// Emptied before each build, so Fill touches only the scripts of the scene being
			// built. This matters because a scene is built again each time it loads.
			scripts.Clear ();
			build ();
			// Fill runs after the build, so fields the build set by hand keep their values.
			foreach (MonoBehaviour script in scripts)
				Fill (script);
		});
	}

	static void Fill (MonoBehaviour script) {
		// Only public fields are seen. A field of any other type than the three below stays null.
		foreach (FieldInfo f in script.GetType ().GetFields ()) {
			// Fields set by the build are skipped, and so are value-type fields, which box to
			// non-null.
			if (f.GetValue (script) != null)
				continue;
			if (f.FieldType == typeof(Sprite)) {
				// The sprite takes the field's name. For example, a field spriteOff gives a sprite
				// "spriteOff", which is what the tests compare against.
				f.SetValue (script, new Sprite { name = f.Name });
			} else if (f.FieldType == typeof(AudioSource)) {
				// Each source gets an object of its own, named after the field, so the tests can
				// find "gameMusic_audio" by name.
				AudioSource source = new GameObject (f.Name).AddComponent<AudioSource> ();
				source.clip = new AudioClip { name = f.Name };
				f.SetValue (script, source);
			} else if (f.FieldType == typeof(GameObject)) {
				// The object is named after the field, as with "night_day_ModeObj", which the
				// tests find.
				f.SetValue (script, Art (f.Name));
			}
		}
	}

	/// <summary>
	/// Only components added through here get their empty fields filled.
	/// </summary>
	static T Script<T> (GameObject go) where T : MonoBehaviour, new() {
		T script = go.AddComponent<T> ();
		scripts.Add (script);
		return script;
	}

	static GameObject With<T> (GameObject go) where T : Component, new() {
		go.AddComponent<T> ();
		return go;
	}

	// An object with a sprite, named after it unless another name is given.
	static GameObject Art (string name, string sprite = null) {
		GameObject go = new GameObject (name);
		go.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = sprite ?? name };
		return go;
	}

	/// <summary>
	/// A sprite plus a box collider.
	/// </summary>
	static GameObject Button (string name) {
		return With<BoxCollider2D> (Art (name));
	}

	/// <summary>
	/// A TextMesh with the MeshRenderer that shows it.
	/// </summary>
	static GameObject Text (string name) {
		return With<MeshRenderer> (With<TextMesh> (new GameObject (name)));
	}

	static GameObject NewCamera () {
		return With<Camera> (new GameObject ("Main Camera"));
	}

	static void Splash () {
		Script<movieplay> (new GameObject ("movieplay"));
	}

	static void MainMenu () {
		Script<playBtn_script> (Button ("playBtn"));
		Script<StoreEnter_script> (Button ("storeBtn"));
		Script<help_mainMenu_sciprt> (Button ("helpBtn"));
		Script<quitBtn_script> (Button ("quitBtn")).coinDisplay = Text ("coinDisplay");
		Script<volBtn_script> (Button ("volBtn"));
		Script<nightModebtn_script> (Button ("nightModeBtn")).theCamera = NewCamera ();
		GameObject highScore = Text ("highScore");
		Script<highScore_script> (highScore).textObj = highScore;
	}

	static void LoadingScreen () {
		loadingscreen_script loading = Script<loadingscreen_script> (new GameObject ("loadingscreen"));
		loading.loader = Art ("loader");
		loading.textFiled = Text ("textFiled");
		loading.playBtn = Button ("playBtn");
	}

	static void Tutorial () {
		// The banner starts on the Tut_1 sprite. Handing that same sprite to the script below
		// keeps Fill from making a second Tut_1.
		GameObject banner = With<BoxCollider2D> (Art ("theBanner", "Tut_1"));
		help_scene_loading tutorial = Script<help_scene_loading> (banner);
		tutorial.theBanner = banner;
		tutorial.Tut_1 = banner.GetComponent<SpriteRenderer> ().sprite;
		tutorial.playBtn = Button ("playBtn");
		// The play script sits on the play button object itself.
		help_platBtn_loading play = Script<help_platBtn_loading> (tutorial.playBtn);
		play.help_Scene_Loading = tutorial;
		play.playbtn = tutorial.playBtn;
	}

	// The ball shop: of its scripts only changeBallName_script is in this code.
	static void Store () {
		Script<changeBallName_script> (new GameObject ("changeBallName")).categoryName = Art ("categoryName");
	}

	static void BasketStore () {
		Animator anim = new GameObject ("basket_anim").AddComponent<Animator> ();
		Art ("Ball_mainBasket");
		Art ("basket_proto");
		// The three baskets stand 1.64 apart in one row at y -2.48.
		With<CircleCollider2D> (Art ("basket_A", "basket_01")).transform.position = new Vector3 (-1.64f, -2.48f, 8);
		With<CircleCollider2D> (Art ("basket_B", "locked_basket_boy")).transform.position = new Vector3 (0, -2.48f, 8);
		With<CircleCollider2D> (Art ("basket_C", "locked_basket_girl")).transform.position = new Vector3 (1.64f, -2.48f, 8);
		Art ("locked_basket_B", "locked_basket_boy");
		Art ("locked_basket_C", "locked_basket_girl");
		With<CircleCollider2D> (Art ("unlocked_basket_B", "unlockeed_basket_boy_01"));
		With<CircleCollider2D> (Art ("unlocked_basket_C", "unlockeed_basket_girl_01"));
		Text ("text_field_basket");
		Text ("coin_counter_basket");
		Button ("storeBtn_SelectItem_basket");
		Art ("locked_button");
		Button ("buy_button");
		Art ("selected_button");
		Button ("menu_ballBtn_basket");
		Button ("menu_basketBtn_basket");
		new GameObject ("ball_store_selection");
		new GameObject ("tick_Ball_basket");
		Art ("billy");
		Art ("stuart");
		Art ("tiffy");
		// The lookup needs these names to be unique in this scene. All seven scripts share the one
		// Animator.
		foreach (string name in new[] { "basket_A", "basket_B", "basket_C", "storeBtn_SelectItem_basket", "buy_button", "menu_ballBtn_basket", "menu_basketBtn_basket" })
			Script<store_BasketScript> (GameObject.Find (name)).basket_anim = anim;
	}

	static GameObject Obstacle (string name, bool active) {
		GameObject go = With<PolygonCollider2D> (Art (name));
		go.SetActive (active);
		return go;
	}

	static void Game () {
		GameObject ball = With<CircleCollider2D> (With<Rigidbody2D> (Art ("theBall")));
		// The ball starts 3 below the origin.
		ball.transform.position = new Vector3 (0, -3, 20.5f);
		BallScript b = Script<BallScript> (ball);
		b.power = 1;
		b.theBall = ball;
		b.physicsSettings = new PhysicsMaterial2D { name = "physicsSettings" };
		b.theCamera = NewCamera ();
		b.projDot = new GameObject ("projDot");
		// Twenty dots. The tests read projDot_1 and projDot_20.
		for (int i = 1; i <= 20; i++)
			Art ("dot").transform.parent = b.projDot.transform;

		// The first basket, named as the spawn code names the later ones.
		b.tokri_back = With<PolygonCollider2D> (Art ("Basket_Back_1"));
		b.tokri_front = Art ("Basket_Front_1");
		b.tokri_counter = With<BoxCollider2D> (new GameObject ("Basket_Counter_1"));
		b.tokri_perfect_colR = With<BoxCollider2D> (new GameObject ("Basket_ColR_1"));
		b.tokri_perfect_colL = With<BoxCollider2D> (new GameObject ("Basket_ColL_1"));
		b.tokri_smile = Art ("smile_1");
		b.tokri_pupilR = Art ("pupil_r_1");
		b.tokri_pupilL = Art ("pupil_l_1");
		b.tokri_eyeR = Art ("eye_r_1");
		b.tokri_eyeL = Art ("eye_l_1");
		b.tokri_eyelash = Art ("eyelash_1");
		b.tokri_cloth = With<CircleCollider2D> (Art ("cloth_new_1"));
		b.tokri_hands = Art ("hands_new_1", "normalHands");
		b.tokri_scoreAnim = Text ("tokri_scoreAnim");
		b.score_animator = b.tokri_scoreAnim.AddComponent<Animator> ();

		// This is the floor: the tests meet Border_Counter_1 to end a shot.
		b.border_bottom = With<BoxCollider2D> (new GameObject ("Border_Counter_1"));
		b.borderobj = With<BoxCollider2D> (new GameObject ("borderobj"));
		b.border_obj_trigger = new GameObject ("border_obj_trigger");
		// The left and right wall triggers are children of border_obj_trigger.
		With<BoxCollider2D> (new GameObject ("Border_Left_trg")).transform.parent = b.border_obj_trigger.transform;
		With<BoxCollider2D> (new GameObject ("Border_Right_trg")).transform.parent = b.border_obj_trigger.transform;
		b.slomoObj = With<BoxCollider2D> (new GameObject ("slomoObj"));
		b.scoreInText = Text ("scoreInText");
		b.paisaInText = Text ("paisaInText");
		b.lifeInText = Text ("lifeInText");
		b.paisaCaught = With<CircleCollider2D> (Art ("coin_1", "coin_score_1"));
		// The coin and life pickups sit 2 apart, at y 1.5.
		b.paisaCaught.transform.position = new Vector3 (-1, 1.5f, 0);
		b.life_object = With<CircleCollider2D> (Art ("lifeIcon_1", "life_icon"));
		b.life_object.transform.position = new Vector3 (1, 1.5f, 0);
		b.firstLaunchObj = Art ("firstLaunchObj");
		b.first_launch = b.firstLaunchObj.AddComponent<Animator> ();

		// Only the rocket starts active. A contact with an inactive object does not happen, and
		// the tests meet the rocket straight after loading.
		b.rocket = Obstacle ("rocket", true);
		b.rocket_anim = b.rocket.AddComponent<Animator> ();
		b.bird = Obstacle ("bird", false);
		b.bird_anim = b.bird.AddComponent<Animator> ();
		b.rotating_spike = Obstacle ("rotating_spike", false);
		b.spike_anim = b.rotating_spike.AddComponent<Animator> ();
		b.pendu = Obstacle ("pendu", false);
		b.pendu_anim = b.pendu.AddComponent<Animator> ();
		b.horizontal_obstacle = Obstacle ("horizontal_obstacle", false);
		b.hori_anim = b.horizontal_obstacle.AddComponent<Animator> ();
		b.hor_vert_obs = Obstacle ("hor_vert_obs", false);
		b.hor_vert_anim = b.hor_vert_obs.AddComponent<Animator> ();
		b.rot_OpenDoor = Obstacle ("rot_OpenDoor", false);
		b.rot_OpenDoor_anim = b.rot_OpenDoor.AddComponent<Animator> ();
		b.aeroplaneObj = Obstacle ("aeroplaneObj", false);
		b.obs_circle = Obstacle ("obs_circle", false);
		b.tehni = Obstacle ("tehni", false);

		// The game-over menu, which follows 20 units below the newest basket.
		b.menu_bottom = new GameObject ("menu_bottom");
		GameObject lives = With<CircleCollider2D> (Art ("reviveBtn"));
		revive_script byLives = Script<revive_script> (lives);
		byLives.reviveBtn = lives;
		byLives.ballScript = b;
		byLives.theBall = ball;
		byLives.revive_text_life = Text ("revive_text_life");
		GameObject coins = With<CircleCollider2D> (Art ("reviveCoin"));
		revive_script_coin byCoins = Script<revive_script_coin> (coins);
		byCoins.reviveCoin = coins;
		byCoins.ballScript = b;
		byCoins.theBall = ball;
		byCoins.revive_text_coin = Text ("revive_text_coin");
		GameObject retry = Button ("retryBtn");
		Script<retryBtn_script> (retry);
		GameObject quit = Button ("inGameQuitBtn");
		Script<inGameQuitBtn_script> (quit);
		// The four game-over buttons are parented under menu_bottom so they move with it.
		foreach (GameObject button in new[] { lives, coins, retry, quit })
			button.transform.parent = b.menu_bottom.transform;
	}
}
