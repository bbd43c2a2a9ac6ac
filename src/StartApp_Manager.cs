/*
 * Thin wrapper over StartApp banners and interstitials. AdMob_Manager uses it in place of AdMob
 * when the TotalPlayedGameCounter preference is odd. Banners are added and removed by screen
 * position, so each hide call removes only the banner at its own position.
 */
using UnityEngine;

public class StartApp_Manager : MonoBehaviour {

	public static StartApp_Manager instance;





	void Start () {

		instance = this;
	}



	 public void ShowBanner_Bottom_StartApp(){
		print ("Show StarApp Banner At Bottom...");
		StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.THREED, StartApp.StartAppWrapper.BannerPosition.BOTTOM);

	}

	public void HideBanner_Bottom_StartApp(){
		print ("Hide StarApp Banner At Bottom...");
		StartApp.StartAppWrapper.removeBanner (StartApp.StartAppWrapper.BannerPosition.BOTTOM);
		
	}
	
	
	public void ShowBanner_Top_StartApp(){
		print ("Show StarApp Banner At Top...");
		StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.THREED, StartApp.StartAppWrapper.BannerPosition.TOP);
		
	}

	public void HideBanner_Top_StartApp(){
		print ("Hide StarApp Banner At Top...");
		StartApp.StartAppWrapper.removeBanner (StartApp.StartAppWrapper.BannerPosition.TOP);
		
	}




	public void LoadInterstitial_StartApp(){
		
		StartApp.StartAppWrapper.loadAd ();
	}

	public void ShowInterstitial_StartApp(){
		print ("Show StarApp Insterstitial Ad...");
		// The load before the show requests an ad, and the load after it requests the next ad for
		// the following call.
		LoadInterstitial_StartApp();
		StartApp.StartAppWrapper.showAd ();
		LoadInterstitial_StartApp();


	}






}
