/*
 * Handles one clickable button whose Inspector value MenuBTNType selects what a click does:
 * opening or closing boxes, store links, scene loads or the special-item panel. Each frame Update
 * keeps the audio volume in step with SoundCont.MusicVolume and handles ads and the Escape key for
 * the quit button. It then tests for a click on this object's collider through UiCam. Boxes open
 * by activating BoxObject, often with an animation, while the colliders of objects tagged
 * mainmenumainbtn are switched off; the close and cancel types switch them back on.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	/// <summary>
	/// Set by a quit-button click. The next Update shows a Chartboost interstitial if one is
	/// available and then clears the flag, so at most one is shown per click; while none is
	/// available the flag stays set and the check repeats every frame.
	/// </summary>
	bool loadadd = false;
	bool loadStartingAdd = false;
	/// <summary>
	/// Action code: 1 play, 2 quit prompt, 3, 4 and 16 store links, 5 and 6 open boxes over the
	/// menu, 7 to 11 show BoxObject, 12 map check, 13 close options, 14 exit, 53 cancel quit, 15
	/// back to scene 1, 58 and 59 open and close the special item box.
	/// </summary>
	public int MenuBTNType;
	public GameObject BoxObject;
	public Camera UiCam;
	// Use this for initialization
	void Start () {
		loadStartingAdd = true;
		// This clip's length also sets the delay in closebox and playgame, so scene loads and box
		// hides wait for the click sound.
		audio.clip=SoundCont.MainMenuClickGlobal;
		audio.volume=SoundCont.MusicVolume;
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame on the quit button only; while AppCount.ShowAdmobOnMainMenu is true,
		// it asks the AddMob object to show an interstitial on each frame.
		if (AppCount.ShowAdmobOnMainMenu && MenuBTNType == 2) {
			GameObject.Find("AddMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			GoogleMobileAdsDemoScript.showaddinter = true;
			}
		
		if (MenuBTNType == 2 && loadadd)
			if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
		{
				ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			loadadd = false;
		}
		// Escape opens the same quit box as a click on this button, but it does not set loadadd,
		// so no Chartboost ad follows.
		if (MenuBTNType == 2 && Input.GetKeyDown (KeyCode.Escape)) {
			BoxObject.SetActive (true);
			BoxObject.gameObject.animation.Play ("MainMenuQuitAnimation");
			audio.Play ();
			BoxObject.SetActive (true);
			// FindGameObjectsWithTag returns only active objects, so inactive buttons keep their
			// collider state; disabling the active ones blocks clicks on the menu behind the box.
			GameObject[] buttons = GameObject.FindGameObjectsWithTag ("mainmenumainbtn");
			for (int i = 0; i < buttons.Length; i++) {
				buttons [i].gameObject.collider.enabled = false;
				}
			}
		// Refreshed every frame so that volume changes made in an options box take effect at once.
		audio.volume=SoundCont.MusicVolume;
		if (Utility.On_Click3D_GUICAMERA(this.gameObject.collider,UiCam))
		{
			audio.Play();
			if (MenuBTNType == 1) 
			{
				
				GameObject go=GameObject.Find("SoundBox");
				GameObject GA=GameObject.Find("SFX_All");
				GameObject GALanguageManager=GameObject.Find("LanguageController");
				// Keeps the sound and language objects alive across the scene change that follows.
				DontDestroyOnLoad(go);
				DontDestroyOnLoad(GA);
				DontDestroyOnLoad(GALanguageManager);
				AppCount.chartBoostMainMenu=true;
				// PFT is 0 until the first play click stores 1, so the first run loads the next
				// scene and later runs skip it. From scene 1, for example, a first play loads
				// scene 2 and later plays load scene 3.
				int PFT1=PlayerPrefs.GetInt("PFT");

				if(PFT1 > 0)
				{
					StartCoroutine (playgame (Application.loadedLevel + 2));
				}else{
					PlayerPrefs.SetInt ("PFT", 1);
					AppCount.FirstTimePlaying= true;
					StartCoroutine (playgame (Application.loadedLevel + 1));

				}
			}
			
			if (MenuBTNType == 2)
			{
				BoxObject.SetActive(true);
					BoxObject.gameObject.animation.Play("MainMenuQuitAnimation");
				audio.Play();
				loadadd=true;
				BoxObject.SetActive(true);
				GameObject[] buttons=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for (int i=0; i<buttons.Length;i++)
				{
					buttons[i].gameObject.collider.enabled=false;
				}
			}
			if (MenuBTNType == 3)
			{
				string url="market://details?id=com.example.detectivegame";
				Application.OpenURL(url);
			}
			if (MenuBTNType == 4)
			{
				Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
				
			}
			if (MenuBTNType == 5) 
			{								
				GameObject[] buttons=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for (int i=0; i<buttons.Length;i++)
				{
					buttons[i].gameObject.collider.enabled=false;
				}
				BoxObject.SetActive(true);
				BoxObject.animation.Play("MainmenuOptionAnimation");
			}
			if (MenuBTNType == 6) 
			{
				GameObject[] buttons=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for (int i=0; i<buttons.Length;i++)
				{
					buttons[i].gameObject.collider.enabled=false;
				}
				BoxObject.SetActive(true);
			}
			if (MenuBTNType == 7) 
			{			
				BoxObject.SetActive(true);
			
			}
			if (MenuBTNType == 8) 
			{			
				BoxObject.SetActive(true);
				
			}
			if (MenuBTNType == 9) 
			{			
				BoxObject.SetActive(true);
				
			}
			if (MenuBTNType == 10) 
			{			
				BoxObject.SetActive(true);
				
			}
			if (MenuBTNType == 11) 
			{			
				BoxObject.SetActive(true);
				
			}
			//Generic Specialitem
			if (MenuBTNType == 58) 
			{			
				// Opening the special item box pauses the game and calls BlockColliders(false).
				// Type 59 reverses both and only plays the closing animation, leaving BoxObject
				// active.
				AppCount.PauseGame=true;
				InitallizeGame.BlockColliders(false);
				BoxObject.SetActive(true);
				BoxObject.animation.Play("SpecialItemFlipBox");
			}
			if (MenuBTNType == 59) 
			{			
				AppCount.PauseGame=false;
				InitallizeGame.BlockColliders(true);
				BoxObject.animation.Play("SpecialItemFlipBoxRevers");
				
			}
			//Special Item End
			if (MenuBTNType == 12) 
			{
				GameObject[] buttons=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for (int i=0; i<buttons.Length;i++)
				{
					buttons[i].gameObject.collider.enabled=false;
				}
				int lastmapset=PlayerPrefs.GetInt("mapCount");
				// With fewer than 7 saved maps the box is shown; with 7 or more, scene 5 loads
				// immediately.
				if(lastmapset<7)
				{
					BoxObject.SetActive(true);
				}
				else
				{
					Application.LoadLevel(5);
				}
				
			}
			if (MenuBTNType == 13)
			{
				// In scene 4 this resumes play by re-enabling zoom and the colliders. Since 4 is
				// not 1, the else branch below also runs, so the box is hidden after the click
				// sound as well.
				if(Application.loadedLevel == 4)
				{
					Camera.main.gameObject.GetComponent<ZoomInOut> ().enabled= true;
					InitallizeGame.BlockColliders(true);
					BoxObject.animation.Play("GameplaySoundSettingRevers");
					AppCount.PauseGame=false;
				}
				if(Application.loadedLevel == 1)
				{
					BoxObject.animation.Play("MainmenuOptionAnimationRevers");
				}else
				{
					StartCoroutine(closebox(BoxObject));
					
				}
				GameObject[] buttons=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for (int i=0; i<buttons.Length;i++)
				{
					buttons[i].gameObject.collider.enabled=true;
				}
				
			}
			if (MenuBTNType == 14) 
			{		
				Application.Quit();
			}
			// Cancels the quit prompt and restores the button colliders that were disabled when it
			// opened.
			if (MenuBTNType == 53)
			{
				BoxObject.animation.Play("MainMenuQuitAnimationRevers");				
				GameObject[] buttons=GameObject.FindGameObjectsWithTag("mainmenumainbtn");
				for (int i=0; i<buttons.Length;i++)
				{
					buttons[i].gameObject.collider.enabled=true;
				}
				
			}
			if (MenuBTNType == 15) 
			{	
				// Removes the objects that type 1 kept across loads before returning to scene 1.
				Destroy(GameObject.Find("SoundBox"));
				Destroy(GameObject.Find("SFX_All"));
				StartCoroutine (playgame (1));
			}
			if (MenuBTNType == 16) 
			{	
				
				string url="market://details?id=com.example.islandgame";
				Application.OpenURL(url);
			}
		}
	}
	/// <summary>
	/// Deactivates the box only after the click clip's length has passed.
	/// </summary>
	IEnumerator closebox (GameObject box)
	{
		yield return new WaitForSeconds (audio.clip.length);
		box.SetActive (false);
		
	}
	/// <summary>
	/// Loads the given scene index after the click clip's length, so the click sound is heard
	/// before the scene changes.
	/// </summary>
	IEnumerator playgame (int level)
	{
		yield return new WaitForSeconds (audio.clip.length);
		Application.LoadLevel (level);
		
	}
}
