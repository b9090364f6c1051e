// The start: the engine's part for the main-menu scene (level 1), driven by typed lines.
// "tap NAME" taps the centre of that object's collider, "escape" presses Escape, an empty line
// runs one idle frame; after each line, idle frames run until no started routine waits.
using System;
using UnityEngine;

public class Example {

	static void Main () {
		Application.LoadLevel (1);
		new GameObject ("LanguageController").AddComponent<LanguageLoader> ().IndexSize = 58;
		SoundBox ();
		new GameObject ("SFX_All");
		new GameObject ("AddMob").AddComponent<GoogleMobileAdsDemoScript> ();
		Camera uiCam = new GameObject ("UICamera").AddComponent<Camera> ();
		GameObject quitBox = Box ("QuitBox"), optionsBox = Box ("OptionsBox");
		foreach (int type in new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 16, 53 }) {
			GameObject box = null;
			if (type == 2 || type == 53)
				box = quitBox;
			else if (type == 5 || type == 13)
				box = optionsBox;
			else if (type >= 6 && type <= 12)
				box = Box ("Box" + type);
			Button (type, uiCam, box);
		}
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine ()) != null) {
			if (line.StartsWith ("tap "))
				Run (tap: GameObject.Find (line.Substring (4)).collider.center);
			else
				Run (escape: line == "escape");
		}
	}

	// Runs one frame with the input given, then idle frames until no started routine waits.
	public static void Run (bool escape = false, Vector3? tap = null) {
		PlayerLoop.Frame (escape, tap);
		while (PlayerLoop.Waiting > 0)
			PlayerLoop.Frame ();
	}

	// The sound box, with a blank placeholder for the click sound.
	public static void SoundBox () {
		new GameObject ("SoundBox").AddComponent<SoundCont> ().MainMenuClick = new AudioClip { name = "click", length = 0.2f };
	}

	// A hidden box with its animation.
	public static GameObject Box (string name) {
		GameObject box = new GameObject (name);
		box.AddComponent<Animation> ();
		box.SetActive (false);
		return box;
	}

	// A button of its own place; the main ones are tagged mainmenumainbtn.
	public static MainMenu Button (int type, Camera uiCam, GameObject box) {
		GameObject button = new GameObject ("Button" + type);
		if (type <= 6 || type == 12 || type == 16)
			button.tag = "mainmenumainbtn";
		MainMenu menu = button.AddComponent<MainMenu> ();
		menu.MenuBTNType = type;
		menu.UiCam = uiCam;
		menu.BoxObject = box;
		button.AddComponent<AudioSource> ();
		Collider collider = button.AddComponent<Collider> ();
		collider.center = new Vector3 (type * 100, 0, 0);
		collider.size = new Vector3 (80, 40, 0);
		return menu;
	}
}
