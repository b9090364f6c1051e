using UnityEngine;

/// <summary>
/// Sits on the object "SoundBox" and hands the click sound and the music volume to the menu buttons.
/// </summary>
public class SoundCont : MonoBehaviour {

	public static AudioClip MainMenuClickGlobal;
	public static float MusicVolume = 1;
	public AudioClip MainMenuClick;

	void Awake () {
		MainMenuClickGlobal = MainMenuClick;
	}
}
