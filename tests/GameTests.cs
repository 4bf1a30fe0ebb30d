/*
 * Plays the game scene through Play's helpers: a drag is sent as press, move and release, contacts
 * are sent with the ball as one side, and results are read back from PlayerPrefs, sprites, texts,
 * audio and the ball's Rigidbody2D. Each test starts from its own empty prefs file, so lives,
 * coins and click counters come only from what the test sets before Load. The constructor sets
 * firstLaunch to 1 for every test; the tests that set it back to 0 see the first-launch hint, and
 * the others start without it.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class GameTests : Play {

	public GameTests () {
		PlayerPrefs.SetInt ("firstLaunch", 1);
	}

	static BallScript Ball {
		get { return Find ("theBall").GetComponent<BallScript> (); }
	}

	static Rigidbody2D Body {
		get { return Find ("theBall").GetComponent<Rigidbody2D> (); }
	}

	/// <summary>
	/// A whole shot in three pointer events: press at the start point, hold at the end point, then
	/// release there.
	/// </summary>
	static void Shoot (float fromX, float fromY, float toX, float toY) {
		Engine.Pointer (true, fromX, fromY);
		Engine.Pointer (true, toX, toY);
		Engine.Pointer (false, toX, toY);
	}

	/// <summary>
	/// Samples only the first and the 20th projection dot, and both must be enabled for the dots to
	/// count as shown.
	/// </summary>
	static bool DotsShown () {
		return Find ("projDot_1").GetComponent<Renderer> ().enabled && Find ("projDot_20").GetComponent<Renderer> ().enabled;
	}

	[Fact]
	public void InGameQuitLoadsTheMainMenu () {
		Load (Scenes.game);
		Click ("inGameQuitBtn");
		Assert.Equal ("MainMenu", Scene);
	}

	[Fact]
	public void RetryReloadsTheGameAndAsksForAnAdOnTheFifth () {
		// Starting the counter at 3, the first tap brings it to 4 with no ad, and the second tap
		// brings it to 5, which asks for one ad.
		PlayerPrefs.SetInt ("retryBtnClick_Counter", 3);
		Load (Scenes.game);
		GameObject ball = Find ("theBall");
		Click ("retryBtn");
		Assert.Equal (Scenes.game, Scene);
		// A retry rebuilds the scene, so the ball found afterwards is a new object, not the old
		// one.
		Assert.NotSame (ball, Find ("theBall"));
		Assert.Equal (0, Advertisement.requests);
		Engine.Frame ();
		Click ("retryBtn");
		Assert.Equal (5, PlayerPrefs.GetInt ("retryBtnClick_Counter"));
		Assert.Equal (1, Advertisement.requests);
	}

	[Fact]
	public void ReviveWithLivesCostsMoreEachTime () {
		PlayerPrefs.SetInt ("lives", 20);
		Load (Scenes.game);
		// From 20 lives, the four revives leave 19, 16, 11 and 1, so they cost 1, 3, 5 and 10;
		// each one puts the ball 2 units above the first basket's front, Static and not shot.
		foreach (int left in new[] { 19, 16, 11, 1 }) {
			Shoot (500, 500, 400, 300);
			Assert.True (Click ("reviveBtn"));
			Assert.Equal (left, PlayerPrefs.GetInt ("lives"));
			Assert.Equal (Find ("Basket_Front_1").transform.position.y + 2, Find ("theBall").transform.position.y);
			Assert.Equal (RigidbodyType2D.Static, Body.bodyType);
			Assert.False (Ball.shot);
		}
		// After the fourth revive, the button shows its disabled sprite and a fifth tap is
		// refused, even with a life left.
		Assert.Equal ("disabled_four_life", Sprite ("reviveBtn"));
		Assert.False (Click ("reviveBtn"));
	}

	[Fact]
	public void ReviveWithCoinsCostsMoreEachTime () {
		PlayerPrefs.SetInt ("Coins", 250);
		Load (Scenes.game);
		// From 250 coins, the three revives leave 200, 125 and 25, so they cost 50, 75 and 100; a
		// fourth is refused.
		foreach (int left in new[] { 200, 125, 25 }) {
			Shoot (500, 500, 400, 300);
			Assert.True (Click ("reviveCoin"));
			Assert.Equal (left, PlayerPrefs.GetInt ("Coins"));
			Assert.Equal (RigidbodyType2D.Static, Body.bodyType);
		}
		Assert.Equal ("disabled_coin_3", Sprite ("reviveCoin"));
		Assert.False (Click ("reviveCoin"));
	}

	[Fact]
	public void ReviveButtonsRefuseWithoutLivesOrCoins () {
		// 49 coins is one short of the first coin revive, and lives is unset, so GetInt returns 0
		// for it.
		PlayerPrefs.SetInt ("Coins", 49);
		Load (Scenes.game);
		Assert.False (Click ("reviveBtn"));
		Assert.Equal ("disabled_one_life", Sprite ("reviveBtn"));
		Assert.False (Click ("reviveCoin"));
		PlayerPrefs.SetInt ("lives", 3);
		Engine.Frame ();
		// With 3 lives, one revive now succeeds, and the button then shows disabled_two_life.
		Assert.True (Click ("reviveBtn"));
		Assert.Equal ("disabled_two_life", Sprite ("reviveBtn"));
	}

	[Fact]
	public void GameShowsTheSavedBallAndBasketAndTheHintOnce () {
		// With firstLaunch at 0 the hint shows, and the second Load finds it off, so it appears
		// only once; basket_C brings the girl body and eyelashes.
		PlayerPrefs.SetInt ("firstLaunch", 0);
		PlayerPrefs.SetString ("purchasedBall_Sprite", "volley_C");
		PlayerPrefs.SetString ("choosenBasket", "basket_C");
		Load (Scenes.game);
		Assert.Equal ("volley_C_sprite", Sprite ("theBall"));
		Assert.True (Shown ("eyelash_1"));
		Assert.True (Shown ("cloth_new_1"));
		Assert.Equal ("girlBody", Sprite ("cloth_new_1"));
		Assert.Equal ("normalHands", Sprite ("hands_new_1"));
		Assert.True (Find ("firstLaunchObj").activeSelf);
		Assert.True (Find ("firstLaunchObj").GetComponent<Animator> ().GetBool ("launch"));
		Load (Scenes.game);
		Assert.False (Find ("firstLaunchObj").activeSelf);
	}

	[Fact]
	public void BallSkinsMatchBySubstring () {
		// The saved ball name is matched by substring, so basket_B_E picks the basket_E skin;
		// basket_B gives the boy body without eyelashes, and an empty name falls back to cosco_A.
		PlayerPrefs.SetString ("purchasedBall_Sprite", "basket_B_E");
		PlayerPrefs.SetString ("choosenBasket", "basket_B");
		Load (Scenes.game);
		Assert.Equal ("basket_E_sprite", Sprite ("theBall"));
		Assert.False (Shown ("eyelash_1"));
		Assert.Equal ("boyBody", Sprite ("cloth_new_1"));
		PlayerPrefs.SetString ("purchasedBall_Sprite", "");
		Load (Scenes.game);
		Assert.Equal ("cosco_A_sprite", Sprite ("theBall"));
	}

	[Fact]
	public void DraggingAimsAndReleasingShoots () {
		PlayerPrefs.SetInt ("firstLaunch", 0);
		Load (Scenes.game);
		// Starting to aim hides the first-launch hint.
		Engine.Pointer (true, 500, 500);
		Engine.Pointer (true, 400, 300);
		Assert.True (DotsShown ());
		Assert.False (Find ("firstLaunchObj").activeSelf);
		Engine.Pointer (false, 400, 300);
		Assert.False (DotsShown ());
		Assert.True (Ball.shot);
		Assert.Equal (RigidbodyType2D.Dynamic, Body.bodyType);
		// The drag from (500,500) to (400,300) gives start minus end, (100, 200).
		Assert.Equal (new Vector2 (100, 200), Body.force);
		Assert.True (Playing ("launchBall_audio"));
	}

	[Fact]
	public void ShotRules () {
		Load (Scenes.game);
		Ball.power = 2;
		// With power at 2 for the rest of the test, a drag of zero length neither shoots nor shows
		// dots.
		Shoot (500, 500, 500, 500);
		Assert.False (Ball.shot);
		Assert.False (DotsShown ());
		// A drag to (0,300) is refused as well, and the ball stays Kinematic instead of going
		// Dynamic.
		Shoot (500, 500, 0, 300);
		Assert.False (Ball.shot);
		Assert.Equal (RigidbodyType2D.Kinematic, Body.bodyType);
		// This drag is (-300, 700) as start minus end, and with power 2 the expected force is
		// (-500, 1000).
		Shoot (500, 500, 800, -200);
		Assert.Equal (new Vector2 (-500, 1000), Body.force);
		// Once the ball has been shot, pressing again does not bring the aiming dots back.
		Engine.Pointer (true, 500, 500);
		Assert.False (DotsShown ());
	}

	[Fact]
	public void ScoringCountsCleanAndRimShotsAndSpawnsTheNextBasket () {
		Load (Scenes.game);
		Shoot (500, 500, 400, 300);
		// A clean shot scores 2, saves it as Current_HighScore, and freezes the ball for the next
		// shot.
		Assert.True (Meet ("Basket_Counter_1", "OnCollisionEnter2D"));
		Assert.Equal ("2", Text ("scoreInText"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Current_HighScore"));
		Assert.False (Ball.shot);
		Assert.Equal (RigidbodyType2D.Static, Body.bodyType);
		// Every piece of the next basket is built 2 units higher, and its counter keeps the -0.279
		// offset.
		foreach (string piece in new[] { "Basket_Back_", "Basket_Front_", "smile_", "eye_r_", "cloth_new_", "hands_new_" })
			Assert.Equal (2f, Find (piece + "2").transform.position.y);
		Assert.Equal (-0.279f + 2, Find ("Basket_Counter_2").transform.position.y);
		// The counter that has already scored refuses a second contact.
		Assert.False (Meet ("Basket_Counter_1", "OnCollisionEnter2D"));
		Shoot (500, 500, 400, 300);
		// Touching the rim before the counter makes it a 1-point shot, so the score goes from 2 to
		// 3, shown as +1, and the third basket sits at y 4.
		Meet ("Basket_ColL_2", "OnCollisionEnter2D");
		Meet ("Basket_Counter_2", "OnCollisionEnter2D");
		Assert.Equal ("3", Text ("scoreInText"));
		Assert.Equal ("+1", Text ("tokri_scoreAnim"));
		Assert.Equal (4f, Find ("Basket_Back_3").transform.position.y);
	}

	[Fact]
	public void DaySkyBlendsWithEachBasketAndNightStaysDark () {
		Load (Scenes.game);
		Shoot (500, 500, 400, 300);
		Meet ("Basket_Counter_1", "OnCollisionEnter2D");
		// After one basket, the day sky is firstColor blended 4% toward secondColor.
		Color sky = Color.Lerp (Ball.firstColor, Ball.secondColor, 0.04f);
		Assert.Equal (Colour (sky), Colour (Find ("Main Camera").GetComponent<Camera> ().backgroundColor));
		// Once dark mode is on, scoring leaves the sky at RGBA(37, 37, 37).
		PlayerPrefs.SetString ("isDarkModeOn", "on");
		Shoot (500, 500, 400, 300);
		Meet ("Basket_Counter_2", "OnCollisionEnter2D");
		Assert.Equal ("RGBA(37, 37, 37, 255)", Colour (Find ("Main Camera").GetComponent<Camera> ().backgroundColor));
	}

	[Fact]
	public void PickupsAddCoinsAndLives () {
		PlayerPrefs.SetInt ("Coins", 5);
		PlayerPrefs.SetInt ("lives", 2);
		Load (Scenes.game);
		// Each pickup adds one, saves it and updates its label, and the coin is hidden once it is
		// taken.
		Meet ("coin_1", "OnTriggerEnter2D");
		Assert.Equal (6, PlayerPrefs.GetInt ("Coins"));
		Assert.Equal ("Coins: 6", Text ("paisaInText"));
		Assert.False (Find ("coin_1").activeSelf);
		Meet ("lifeIcon_1", "OnTriggerEnter2D");
		Assert.Equal (3, PlayerPrefs.GetInt ("lives"));
		Assert.Equal ("Lives: 3", Text ("lifeInText"));
	}

	[Fact]
	public void WallsFloorObstaclesAndSlowMotion () {
		Load (Scenes.game);
		Meet ("rocket", "OnCollisionEnter2D");
		Assert.True (Playing ("objCollider_audio"));
		// Inside a side border, the ball's shared material goes to bounciness 0.7 and friction 2,
		// and leaving the border restores 0.5 and 1.
		Meet ("Border_Right_trg", "OnTriggerEnter2D");
		PhysicsMaterial2D material = Body.sharedMaterial;
		Assert.Equal (0.7f, material.bounciness);
		Assert.Equal (2f, material.friction);
		Assert.True (Playing ("wallCollider_audio"));
		Meet ("Border_Right_trg", "OnTriggerExit2D");
		Assert.Equal (0.5f, material.bounciness);
		Assert.Equal (1f, material.friction);
		Assert.True (Playing ("gameMusic_audio"));
		// Hitting the floor stops the music and plays the ground sound.
		Meet ("Border_Counter_1", "OnCollisionEnter2D");
		Assert.False (Playing ("gameMusic_audio"));
		Assert.True (Playing ("ballTouchingGround_audio"));
		Meet ("slomoObj", "OnTriggerEnter2D");
		// Slow motion holds timeScale at 0.09 after 0.7 s of Engine.Run and is back at 1 after 1.0
		// s, with fixedDeltaTime at 0.02.
		Assert.Equal (0.09f, Time.timeScale);
		Engine.Run (0.7f);
		Assert.Equal (0.09f, Time.timeScale);
		Engine.Run (0.3f);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (0.02f, Time.fixedDeltaTime);
	}

	[Fact]
	public void PassedBasketShrinksAndGoesFromTheSecondShotOn () {
		Load (Scenes.game);
		// The first basket keeps full scale until it has been scored in and the next shot is
		// taken; it then shrinks to 0.3 and is gone, hands included, within 0.2 s.
		Shoot (500, 500, 400, 300);
		Assert.Equal (1f, Find ("Basket_Back_1").transform.localScale.x);
		Meet ("Basket_Counter_1", "OnCollisionEnter2D");
		Shoot (500, 500, 400, 300);
		Assert.Equal (0.3f, Find ("Basket_Back_1").transform.localScale.x);
		Engine.Run (0.2f);
		Assert.Null (Find ("Basket_Back_1"));
		Assert.Null (Find ("hands_new_1"));
		Assert.NotNull (Find ("Basket_Back_2"));
	}

	[Fact]
	public void BasketHandsReactToTheBall () {
		Load (Scenes.game);
		// Leaving before ever entering keeps normal hands; entering makes them confused; leaving
		// after entering makes them aggressive toward the side the basket stands on, judged by the
		// sign of its x.
		Meet ("cloth_new_1", "OnTriggerExit2D");
		Assert.Equal ("normalHands", Sprite ("hands_new_1"));
		Meet ("cloth_new_1", "OnTriggerEnter2D");
		Assert.Equal ("confusedHands", Sprite ("hands_new_1"));
		Meet ("cloth_new_1", "OnTriggerExit2D");
		string side = Find ("Basket_Back_1").transform.position.x > 0 ? "right" : "left";
		Assert.Equal ("agressiveHands_" + side, Sprite ("hands_new_1"));
	}
}
