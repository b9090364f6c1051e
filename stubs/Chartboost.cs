// Stand-in for the Chartboost ad SDK, an ad service that is not rebuilt: no interstitial is ever
// cached here, so hasInterstitial answers false.
using System;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ();
	}

	public class Chartboost {
		public static bool hasInterstitial (CBLocation location) { return false; }
		public static void showInterstitial (CBLocation location) { Console.WriteLine ("Chartboost interstitial shown"); }
	}
}
