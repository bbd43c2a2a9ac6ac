// Stand-in for the StartApp plug-in: no ad is served; each call is written to the console.
using UnityEngine;

namespace StartApp {

	public static class StartAppWrapper {

		public enum BannerType { THREED }

		public enum BannerPosition { TOP, BOTTOM }

		public static void addBanner (BannerType type, BannerPosition position) {
			Engine.Log("StartApp " + type + " banner added at " + position);
		}

		public static void removeBanner (BannerPosition position) {
			Engine.Log("StartApp banner removed at " + position);
		}

		public static void loadAd () {
			Engine.Log("StartApp interstitial loaded");
		}

		public static void showAd () {
			Engine.Log("StartApp interstitial shown");
		}
	}
}
