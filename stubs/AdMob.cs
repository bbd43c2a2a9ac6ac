// Stand-in for the AdMob plug-in: no ad is served; each call is written to the console.
using UnityEngine;

/// <summary>
/// A created banner keeps only its anchor; its size is logged and dropped, and Show and Hide only
/// log.
/// </summary>
public enum GADBannerSize { SMART_BANNER }

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController> {

	public void Init (string bannersUnitId) {
		Engine.Log("AdMob started with banner unit " + bannersUnitId);
	}

	public void SetInterstisialsUnitID (string unitId) {
		Engine.Log("AdMob interstitial unit " + unitId);
	}

	public void StartInterstitialAd () {
		Engine.Log("AdMob interstitial started");
	}

	public void LoadInterstitialAd () {
		Engine.Log("AdMob interstitial loaded");
	}

	public void ShowInterstitialAd () {
		Engine.Log("AdMob interstitial shown");
	}

	public GoogleMobileAdBanner CreateAdBanner (TextAnchor anchor, GADBannerSize size) {
		Engine.Log("AdMob " + size + " banner created at " + anchor);
		return new GoogleMobileAdBanner { anchor = anchor };
	}
}

public class GoogleMobileAdBanner {

	public TextAnchor anchor;

	public void Show () {
		Engine.Log("AdMob banner at " + anchor + " shown");
	}

	public void Hide () {
		Engine.Log("AdMob banner at " + anchor + " hidden");
	}
}
