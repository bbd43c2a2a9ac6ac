using UnityEngine;

/// <summary>
/// Singleton set in Start. Bottom banners and interstitials alternate between AdMob and StartApp by
/// the parity of the "TotalPlayedGameCounter" PlayerPrefs value.
/// </summary>
public class AdMob_Manager : MonoBehaviour{

	const string MY_BANNERS_AD_UNIT_ID = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
	const string MY_INTERSTISIALS_AD_UNIT_ID = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";


	public static AdMob_Manager instance;
	public GoogleMobileAdBanner bnrRef_Top;
	public GoogleMobileAdBanner bnrRef_Bottom;


	void Start () {

		// Assigned in Start, not Awake, so anything reaching AdMob_Manager.instance before this
		// Start runs gets null.
		instance = this;
		AndroidAdMobController.instance.Init(MY_BANNERS_AD_UNIT_ID);
		AndroidAdMobController.instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);

		Init_Interstisial_AdMob();
		Load_Interstisial_AdMob();




		Create_AdMobBanner_Top();
		Create_AdMobBanner_Bottom();

	}


	void Update () {
	}


	//Interstisials Code is here//
	//Interstisials Code is here//
	//Interstisials Code is here//
	//Interstisials Code is here//
	//Interstisials Code is here//
	//Interstisials Code is here//
	//Interstisials Code is here//






	public void Init_Interstisial_AdMob()
	{
		AndroidAdMobController.instance.StartInterstitialAd();
	}



	public void Load_Interstisial_AdMob()
	{
		AndroidAdMobController.Instance.LoadInterstitialAd();

	}



	public void Show_Interstisial_AdMob()
	{

		// An even count uses AdMob and an odd one StartApp. A missing key reads as 0, which counts
		// as even, so AdMob is used. Counter 4 gives AdMob and 5 gives StartApp.
		if(PlayerPrefs.GetInt("TotalPlayedGameCounter") % 2 == 0 ){
			
			// A load is requested right before each show.
			Load_Interstisial_AdMob();
			AndroidAdMobController.Instance.ShowInterstitialAd();

		} else {

			StartApp_Manager.instance.ShowInterstitial_StartApp();

		}



	}




	//Interstisials Code is Finished//
	//Interstisials Code is Finished//
	//Interstisials Code is Finished//
	//Interstisials Code is Finished//
	//Interstisials Code is Finished//
	//Interstisials Code is Finished//
	//Interstisials Code is Finished//



	//Banners Code is here//
	//Banners Code is here//
	//Banners Code is here//
	//Banners Code is here//
	//Banners Code is here//



	void Create_AdMobBanner_Top()
	{
		bnrRef_Top = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.SMART_BANNER); 
	}


	public void Show_AdMobBanner_Top()
	{
		// bnrRef_Top stays null until Start has created it.
		bnrRef_Top.Show();
	}


	public void Hide_AdMobBanner_Top()
	{
		bnrRef_Top.Hide();
	}



	/////////////



	void Create_AdMobBanner_Bottom()
	{
		
		bnrRef_Bottom = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER); 
	}


	public void Show_AdMobBanner_Bottom()
	{

		// Show and Hide apply the same parity rule. The counter must not change between them, or
		// Hide targets the other network's banner.
		if(PlayerPrefs.GetInt("TotalPlayedGameCounter") % 2 == 0 ){
		
			bnrRef_Bottom.Show();

		} else {

			StartApp_Manager.instance.ShowBanner_Bottom_StartApp();

		}

	}


	public void Hide_AdMobBanner_Bottom()
	{

		if(PlayerPrefs.GetInt("TotalPlayedGameCounter") % 2 == 0 ){
			
			bnrRef_Bottom.Hide();

		} else {

			StartApp_Manager.instance.HideBanner_Bottom_StartApp();

		}

	}




	//Banners Code is Finished//
	//Banners Code is Finished//
	//Banners Code is Finished//
	//Banners Code is Finished//
	//Banners Code is Finished//




}
