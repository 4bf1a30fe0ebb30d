/*
 * Drives the splash, main menu, loading, tutorial and store scenes through Play's helpers, and
 * checks the settings, counters and ad requests they leave in PlayerPrefs and
 * Advertisement.requests. Several counters are seeded just below five, so a short test sees both a
 * step that asks for no ad and the one that asks for one.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void SplashLoadsTheMainMenuAfterFiveSeconds () {
		// The splash is still up after 4.9 s and has left by 5.1 s.
		Engine.Run (4.9f);
		Assert.Equal (Scenes.splash, Scene);
		Engine.Run (0.2f);
		Assert.Equal ("MainMenu", Scene);
	}

	[Fact]
	public void PlayButtonCountsTapsAndAsksForAnAdOnTheFifth () {
		// From 3, the first tap makes 4 with no ad; the next tap, after the menu reloads, makes 5
		// and asks for one ad.
		PlayerPrefs.SetInt ("playBtnClick_Counter", 3);
		Load ("MainMenu");
		Assert.True (Click ("playBtn"));
		Assert.Equal ("loadingscreen", Scene);
		Assert.Equal (4, PlayerPrefs.GetInt ("playBtnClick_Counter"));
		Assert.Equal (0, Advertisement.requests);
		Load ("MainMenu");
		Click ("playBtn");
		Assert.Equal (5, PlayerPrefs.GetInt ("playBtnClick_Counter"));
		Assert.Equal (1, Advertisement.requests);
	}

	[Fact]
	public void LoadingScreenActivatesTheGameOncePreloaded () {
		// The loading screen shows its loader and text with playBtn hidden, and within 0.2 s it
		// has moved to the game and logged done.
		Load ("loadingscreen");
		Assert.True (Find ("loader").activeSelf);
		Assert.True (Find ("textFiled").activeSelf);
		Assert.False (Find ("playBtn").activeSelf);
		Engine.Run (0.2f);
		Assert.Equal (Scenes.game, Scene);
		Assert.Contains ("done", log);
	}

	[Fact]
	public void StoreButtonCountsMenuLoadsAndTapsForAds () {
		// Each menu load counts too: 3 goes to 4 with no ad, then to 5 with the first ad; the
		// store tap takes its own counter from 4 to 5 and asks for the second ad.
		PlayerPrefs.SetInt ("mainMenuLoad_Counter", 3);
		PlayerPrefs.SetInt ("storeBtnClick_Counter", 4);
		Load ("MainMenu");
		Assert.Equal (4, PlayerPrefs.GetInt ("mainMenuLoad_Counter"));
		Assert.Equal (0, Advertisement.requests);
		Load ("MainMenu");
		Assert.Equal (1, Advertisement.requests);
		Click ("storeBtn");
		Assert.Equal (5, PlayerPrefs.GetInt ("storeBtnClick_Counter"));
		Assert.Equal (2, Advertisement.requests);
		Assert.Equal ("Store", Scene);
	}

	[Fact]
	public void HelpButtonLoadsTheTutorial () {
		Load ("MainMenu");
		Click ("helpBtn");
		Assert.Equal ("help_scene_loading", Scene);
	}

	[Fact]
	public void TutorialPagesAndPlaysOncePreloaded () {
		Load ("help_scene_loading");
		Assert.False (Find ("playBtn").activeSelf);
		// Four taps page through Tut_2, Tut_3 and Tut_4 and back to Tut_1, after which playBtn
		// appears; the game loads only after playBtn is tapped.
		foreach (string page in new[] { "Tut_2", "Tut_3", "Tut_4", "Tut_1" }) {
			Click ("theBanner");
			Assert.Equal (page, Sprite ("theBanner"));
		}
		Assert.True (Find ("playBtn").activeSelf);
		Engine.Run (0.5f);
		Assert.Equal ("help_scene_loading", Scene);
		Click ("playBtn");
		Engine.Run (0.1f);
		Assert.Equal (Scenes.game, Scene);
	}

	[Fact]
	public void QuitButtonShowsCoinsAndQuits () {
		PlayerPrefs.SetInt ("Coins", 42);
		Load ("MainMenu");
		Assert.Equal ("42", Text ("coinDisplay"));
		Click ("quitBtn");
		Assert.True (Engine.quitRequested);
	}

	[Fact]
	public void VolumeButtonTogglesAndMutesTheGame () {
		Load ("MainMenu");
		Assert.Equal ("on", PlayerPrefs.GetString ("isvolMasterOn"));
		Click ("volBtn");
		Assert.Equal ("off", PlayerPrefs.GetString ("isvolMasterOn"));
		Assert.Equal ("spriteOff", Sprite ("volBtn"));
		Assert.False (Playing ("Audio_AllSounds_On"));
		Click ("volBtn");
		Assert.Equal ("on", PlayerPrefs.GetString ("isvolMasterOn"));
		Assert.Equal ("spriteOn", Sprite ("volBtn"));
		Assert.True (Playing ("Audio_AllSounds_On"));
		// A third tap leaves sound off, so the game then starts muted, with no music and no
		// collision sound.
		Click ("volBtn");
		Load (Scenes.game);
		Assert.False (Playing ("gameMusic_audio"));
		Meet ("rocket", "OnCollisionEnter2D");
		Assert.False (Playing ("objCollider_audio"));
	}

	[Fact]
	public void NightModeButtonTogglesTheCameraAndTheGameStartsInIt () {
		Load ("MainMenu");
		// The day sky is RGBA(163, 211, 255), night mode turns it to RGBA(37, 37, 37), and the
		// game then opens in the night colour.
		Assert.Equal ("RGBA(163, 211, 255, 255)", Colour (Find ("Main Camera").GetComponent<Camera> ().backgroundColor));
		Click ("nightModeBtn");
		Assert.Equal ("on", PlayerPrefs.GetString ("isDarkModeOn"));
		Assert.Equal ("RGBA(37, 37, 37, 255)", Colour (Find ("Main Camera").GetComponent<Camera> ().backgroundColor));
		Assert.Equal ("spriteOff", Sprite ("nightModeBtn"));
		Load (Scenes.game);
		Assert.Equal ("RGBA(37, 37, 37, 255)", Colour (Find ("Main Camera").GetComponent<Camera> ().backgroundColor));
		Assert.Equal ("nightModeSprite", Sprite ("night_day_ModeObj"));
	}

	[Fact]
	public void SavedSettingsStartInTheirState () {
		// Saved values set each button's starting sprite, and one tap flips each setting back.
		PlayerPrefs.SetString ("isvolMasterOn", "off");
		PlayerPrefs.SetString ("isDarkModeOn", "on");
		Load ("MainMenu");
		Assert.Equal ("spriteOff", Sprite ("volBtn"));
		Assert.Equal ("spriteOff", Sprite ("nightModeBtn"));
		Click ("volBtn");
		Click ("nightModeBtn");
		Assert.Equal ("on", PlayerPrefs.GetString ("isvolMasterOn"));
		Assert.Equal ("off", PlayerPrefs.GetString ("isDarkModeOn"));
		Assert.True (Playing ("Audio_NightMode_SwitchOn"));
	}

	[Fact]
	public void HighScoreKeepsTheBestRun () {
		// The menu shows Current_HighScore; once firstLaunch is 1, a frame leaves perm_high_score
		// at 9, and a later score of 3 leaves it unchanged.
		PlayerPrefs.SetInt ("perm_high_score", 50);
		PlayerPrefs.SetInt ("Current_HighScore", 7);
		Load ("MainMenu");
		Assert.Equal ("7", Text ("highScore"));
		PlayerPrefs.SetInt ("firstLaunch", 1);
		PlayerPrefs.SetInt ("Current_HighScore", 9);
		Engine.Frame ();
		Assert.Equal (9, PlayerPrefs.GetInt ("perm_high_score"));
		PlayerPrefs.SetInt ("Current_HighScore", 3);
		Engine.Frame ();
		Assert.Equal (9, PlayerPrefs.GetInt ("perm_high_score"));
		Assert.Equal ("9", Text ("highScore"));
	}

	[Fact]
	public void BallCategoryNameFollowsCount () {
		// A count of 3 or 7 shows the beach category, and a count of 1 shows basket.
		PlayerPrefs.SetInt ("count", 3);
		Load ("Store");
		Assert.Equal ("beach", Sprite ("categoryName"));
		PlayerPrefs.SetInt ("count", 7);
		Engine.Frame ();
		Assert.Equal ("beach", Sprite ("categoryName"));
		PlayerPrefs.SetInt ("count", 1);
		Engine.Frame ();
		Assert.Equal ("basket", Sprite ("categoryName"));
	}
}
