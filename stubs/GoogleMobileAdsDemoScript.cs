// Stand-in for the AdMob interstitial script, an ad service that is not rebuilt: showing one only
// writes a line.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public static bool showaddinter;

	public void ShowInterstitial () {
		print ("AdMob interstitial shown");
	}
}
