// Stand-in for the Chartboost SDK: no ad is served; each call is written to the console.
using UnityEngine;

namespace ChartboostSDK {

	/// <summary>
	/// No cache is kept here: a show is logged whether or not its location was cached first.
	/// </summary>
	public enum CBLocation { Default, Startup, MainMenu, GameOver, Pause }

	public static class Chartboost {

		public static void cacheInterstitial (CBLocation location) {
			Engine.Log("Chartboost interstitial cached at " + location);
		}

		public static void cacheMoreApps (CBLocation location) {
			Engine.Log("Chartboost more apps cached at " + location);
		}

		public static void cacheRewardedVideo (CBLocation location) {
			Engine.Log("Chartboost rewarded video cached at " + location);
		}

		public static void showInterstitial (CBLocation location) {
			Engine.Log("Chartboost interstitial shown at " + location);
		}

		public static void showMoreApps (CBLocation location) {
			Engine.Log("Chartboost more apps shown at " + location);
		}

		public static void showRewardedVideo (CBLocation location) {
			Engine.Log("Chartboost rewarded video shown at " + location);
		}
	}
}
