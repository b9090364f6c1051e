/*
 * Drives MainMenu buttons through the stub player loop and judges them by console lines, loaded
 * levels, object and collider states and the shared static flags. Each test resets the loop and
 * prefs, captures console output and builds scene 1 with a sound box and a UI camera. Buttons come
 * from Example.Button, which centres a type's collider at x = type * 100 with width 80, so a tap
 * at button 3's centre (300) is 100 away from buttons 2 and 4 and hits only button 3.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// Tests share static state (PlayerPrefs, AppCount, the scene), so they run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Jobs 4 to 14: the menu buttons, through MainMenu on the player loop.
public class MenuTests {

	/// <summary>
	/// Assertions search the whole text collected so far, so a line written in any earlier step of
	/// the same test still counts.
	/// </summary>
	StringWriter output = new StringWriter ();
	Camera uiCam;

	public MenuTests () {
		PlayerLoop.Reset ();
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
		Scene (1);
	}

	/// <summary>
	/// The load drops every object not kept, so a new sound box and camera are added afterwards and
	/// uiCam points to the new camera.
	/// </summary>
	void Scene (int level) {
		Application.LoadLevel (level);
		Example.SoundBox ();
		uiCam = new GameObject ("UICamera").AddComponent<Camera> ();
	}

	/// <summary>
	/// The tap frame is followed by idle frames until no routine waits, so anything the click
	/// delays has already happened when Tap returns.
	/// </summary>
	void Tap (MainMenu button) {
		Example.Run (tap: button.collider.center);
	}

	static GameObject GameplayItem (bool colliderOn) {
		GameObject item = new GameObject ("Clue");
		item.tag = "gameplayitem";
		item.AddComponent<Collider> ().enabled = colliderOn;
		return item;
	}

	[Fact]
	public void PlayKeepsSoundAndLanguageAndLoadsAfterTheClick () {
		new GameObject ("SFX_All");
		new GameObject ("LanguageController");
		// Frame alone instead of Tap, so the level can be seen still at 1 before the delayed load
		// runs in the idle frames.
		PlayerLoop.Frame (tap: Example.Button (1, uiCam, null).collider.center);
		Assert.Equal (1, Application.loadedLevel);
		Example.Run ();
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, PlayerPrefs.GetInt ("PFT"));
		Assert.True (AppCount.FirstTimePlaying);
		Assert.Null (GameObject.Find ("Button1"));
		foreach (string kept in new string[] { "SoundBox", "SFX_All", "LanguageController" })
			Assert.NotNull (GameObject.Find (kept));

		// With PFT already 1 from the first play, Play in a reloaded menu is expected to load
		// level 3, not 2.
		Application.LoadLevel (1);
		Tap (Example.Button (1, uiCam, null));
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void QuitShowsBoxAndTurnsMainButtonsOffOnEscapeAndTap () {
		GameObject box = Example.Box ("QuitBox");
		MainMenu quit = Example.Button (2, uiCam, box);
		MainMenu play = Example.Button (1, uiCam, null);
		// loadadd is not public, so it is read through reflection.
		FieldInfo loadadd = typeof (MainMenu).GetField ("loadadd", BindingFlags.Instance | BindingFlags.NonPublic);
		Example.Run (escape: true);
		Assert.True (box.activeSelf);
		Assert.Contains ("QuitBox plays animation MainMenuQuitAnimation", output.ToString ());
		Assert.False (play.collider.enabled);
		Assert.False ((bool)loadadd.GetValue (quit));

		// A main button whose collider is off does nothing.
		Tap (play);
		Assert.DoesNotContain ("Button1", output.ToString ());

		// Type 2 is tagged as a main button too, so the escape turned its collider off as well; it
		// is switched on again before tapping it.
		quit.collider.enabled = true;
		Tap (quit);
		Assert.True ((bool)loadadd.GetValue (quit));
	}

	[Fact]
	public void QuitBoxNoClosesItAndYesQuits () {
		GameObject box = Example.Box ("QuitBox");
		MainMenu play = Example.Button (1, uiCam, null);
		play.collider.enabled = false;
		// Button 53 is the quit box's No and button 14 its Yes, both given the same QuitBox.
		Tap (Example.Button (53, uiCam, box));
		Assert.Contains ("QuitBox plays animation MainMenuQuitAnimationRevers", output.ToString ());
		Assert.True (play.collider.enabled);
		Assert.False (PlayerLoop.quit);
		Tap (Example.Button (14, uiCam, box));
		Assert.True (PlayerLoop.quit);
	}

	[Fact]
	public void StoreLinksOpenTheirPages () {
		Tap (Example.Button (3, uiCam, null));
		Tap (Example.Button (4, uiCam, null));
		Tap (Example.Button (16, uiCam, null));
		Assert.Contains ("opens market://details?id=com.example.detectivegame", output.ToString ());
		Assert.Contains ("opens https://play.google.com/store/apps/dev?id=", output.ToString ());
		Assert.Contains ("opens market://details?id=com.example.islandgame", output.ToString ());
	}

	[Fact]
	public void OptionsOpenAndCloseInTheMainMenu () {
		GameObject box = Example.Box ("OptionsBox");
		MainMenu options = Example.Button (5, uiCam, box);
		Tap (options);
		Assert.True (box.activeSelf);
		Assert.Contains ("OptionsBox plays animation MainmenuOptionAnimation", output.ToString ());
		Assert.False (options.collider.enabled);
		Tap (Example.Button (13, uiCam, box));
		Assert.Contains ("OptionsBox plays animation MainmenuOptionAnimationRevers", output.ToString ());
		Assert.True (options.collider.enabled);
	}

	[Fact]
	public void OptionsCloseElsewhereHidesTheBoxAfterTheClickAndResumesGameplay () {
		Scene (2);
		GameObject box = Example.Box ("OptionsBox");
		box.SetActive (true);
		AppCount.PauseGame = true;
		PlayerLoop.Frame (tap: Example.Button (13, uiCam, box).collider.center);
		// After the tap frame alone the box is still shown; it is hidden only once the idle frames
		// run.
		Assert.True (box.activeSelf);
		Example.Run ();
		Assert.False (box.activeSelf);
		// Outside gameplay scene 4 the pause flag stays set; only the scene 4 case below expects
		// it cleared.
		Assert.True (AppCount.PauseGame);

		Scene (4);
		// Camera.main finds an object tagged MainCamera, and ZoomInOut on it starts disabled so
		// the close can be seen turning it back on.
		GameObject camera = new GameObject ("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		ZoomInOut zoom = camera.AddComponent<ZoomInOut> ();
		zoom.enabled = false;
		GameObject item = GameplayItem (false);
		box = Example.Box ("OptionsBox");
		box.SetActive (true);
		Tap (Example.Button (13, uiCam, box));
		Assert.Contains ("OptionsBox plays animation GameplaySoundSettingRevers", output.ToString ());
		Assert.True (zoom.enabled);
		Assert.True (item.collider.enabled);
		Assert.False (AppCount.PauseGame);
		Assert.False (box.activeSelf);
	}

	[Fact]
	public void BoxButtonsShowTheirBoxAndSixTurnsMainButtonsOff () {
		MainMenu play = Example.Button (1, uiCam, null);
		// Types 7 to 11 each show their own box while leaving the main buttons' colliders on; only
		// type 6 is expected to turn them off.
		for (int type = 7; type <= 11; type++) {
			GameObject box = Example.Box ("Box" + type);
			Tap (Example.Button (type, uiCam, box));
			Assert.True (box.activeSelf);
		}
		Assert.True (play.collider.enabled);
		GameObject box6 = Example.Box ("Box6");
		Tap (Example.Button (6, uiCam, box6));
		Assert.True (box6.activeSelf);
		Assert.False (play.collider.enabled);
	}

	[Fact]
	public void EpisodeMapShowsItsBoxBelowSevenMapsAndLoadsSceneFiveFromSeven () {
		GameObject box = Example.Box ("Box12");
		MainMenu map = Example.Button (12, uiCam, box);
		// With 6 maps the box opens and no level loads; with 7 the same button loads scene 5
		// instead.
		PlayerPrefs.SetInt ("mapCount", 6);
		Tap (map);
		Assert.True (box.activeSelf);
		Assert.False (map.collider.enabled);
		Assert.Equal (1, Application.loadedLevel);

		// The first tap turned the map button's collider off, so it is switched on again for the
		// second tap.
		map.collider.enabled = true;
		PlayerPrefs.SetInt ("mapCount", 7);
		Tap (map);
		Assert.Equal (5, Application.loadedLevel);
	}

	[Fact]
	public void SpecialItemPausesAndResumes () {
		Scene (4);
		GameObject item = GameplayItem (true);
		GameObject box = Example.Box ("SpecialItemBox");
		// Types 58 and 59 are not among the buttons Example builds; they share one box, opening it
		// with a pause and closing it again.
		Tap (Example.Button (58, uiCam, box));
		Assert.True (AppCount.PauseGame);
		Assert.False (item.collider.enabled);
		Assert.True (box.activeSelf);
		Assert.Contains ("SpecialItemBox plays animation SpecialItemFlipBox", output.ToString ());
		Tap (Example.Button (59, uiCam, box));
		Assert.False (AppCount.PauseGame);
		Assert.True (item.collider.enabled);
		Assert.Contains ("SpecialItemBox plays animation SpecialItemFlipBoxRevers", output.ToString ());
	}

	[Fact]
	public void BackToMainMenuDestroysSoundsAndLoadsSceneOneAfterTheClick () {
		Scene (4);
		new GameObject ("SFX_All");
		// Frame alone: the sound objects go within the click frame, while the load of level 1
		// waits for the idle frames that Example.Run runs.
		PlayerLoop.Frame (tap: Example.Button (15, uiCam, null).collider.center);
		Assert.Null (GameObject.Find ("SoundBox"));
		Assert.Null (GameObject.Find ("SFX_All"));
		Assert.Equal (4, Application.loadedLevel);
		Example.Run ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void QuitButtonAsksAdMobForAnInterstitialWhileTheFlagIsSet () {
		new GameObject ("AddMob").AddComponent<GoogleMobileAdsDemoScript> ();
		Example.Button (2, uiCam, Example.Box ("QuitBox"));
		// No tap is needed, since the quit button reacts to the flag on plain frames; the flag is
		// cleared right after because static state outlives this test.
		PlayerLoop.Frame ();
		Assert.DoesNotContain ("AdMob interstitial shown", output.ToString ());
		AppCount.ShowAdmobOnMainMenu = true;
		PlayerLoop.Frame ();
		AppCount.ShowAdmobOnMainMenu = false;
		Assert.Contains ("AdMob interstitial shown", output.ToString ());
		Assert.True (GoogleMobileAdsDemoScript.showaddinter);
	}

	[Fact]
	public void TapPlaysTheClickAtMusicVolume () {
		SoundCont.MusicVolume = 0.5f;
		Tap (Example.Button (3, uiCam, null));
		// MusicVolume is static, so it is set back to 1 before the assertion, which leaves other
		// tests unaffected even if that check fails.
		SoundCont.MusicVolume = 1;
		Assert.Contains ("Button3 plays sound click at volume 0.5", output.ToString ());
	}
}
