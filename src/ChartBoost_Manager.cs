/*
 * Wraps Chartboost ad calls behind a scene singleton. Start publishes the instance and caches
 * interstitials for four locations plus more-apps and rewarded video, so each Show method, which
 * logs a line and shows the ad for its matching location, has content requested ahead. instance
 * stays null until Start has run.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartBoost_Manager : MonoBehaviour {

	public static ChartBoost_Manager instance;


	void Start () {

		instance = this;

		// Each location is cached on its own, since every Show call below reads from its own
		// location's cache.
		Chartboost.cacheInterstitial(CBLocation.Startup);
		Chartboost.cacheInterstitial(CBLocation.MainMenu);
		Chartboost.cacheInterstitial(CBLocation.GameOver);
		Chartboost.cacheInterstitial(CBLocation.Pause);
		Chartboost.cacheMoreApps(CBLocation.Default);
		Chartboost.cacheRewardedVideo(CBLocation.Default);



	}



	void Update () {
	}



	public void ShowInterstital_StartUp() {

		print ("Show Interstital On StartUp Screen");
		Chartboost.showInterstitial(CBLocation.Startup);
	
	}

	public void ShowInterstital_MainMenu() {

		print ("Show Interstital On MainMenu");
		Chartboost.showInterstitial(CBLocation.MainMenu);

	}
	
	
	public void ShowInterstital_GameOver() {

		print ("Show Interstital On GameOver");
		Chartboost.showInterstitial(CBLocation.GameOver);

	}

	public void ShowInterstital_Pause() {

		print ("Show Interstital PauseScreen");
		Chartboost.showInterstitial(CBLocation.Pause);

	}

	public void ShowMoreApps(){

		print ("Show MoreApps");
		Chartboost.showMoreApps(CBLocation.Default);
	}

	public void ShowVideoInterstital(){

		print ("Show Video Interstital");

		Chartboost.showRewardedVideo(CBLocation.Default);
	}

}
