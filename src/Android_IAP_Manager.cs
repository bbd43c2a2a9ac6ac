using UnityEngine;

/// <summary>
/// Registers the remove-ads product and handles billing events. Once ownership is confirmed, it
/// hides the bottom banner and saves "isRemoveAdScucess" = 1.
/// </summary>
public class Android_IAP_Manager : MonoBehaviour {

	public  const string NO_AD = "com.zalravel.swipeswipe.removead";

	/// <summary>
	/// Static, so the guard covers every instance for the whole run. Listeners are added at most
	/// once, and each billing event reaches each handler only once.
	/// </summary>
	static bool ListnersAdded;


	public void init() {
		
		if (ListnersAdded) {
			return;	
		}

		// The product is registered before loadStore, so its details come back with the retrieval.
		SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(NO_AD);

		//Listen for purchase events
		AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
		AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;

		//Listen for connection billing event
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;
		SA_Singleton<AndroidInAppPurchaseManager>.instance.loadStore();
		
		ListnersAdded = true;
	}
	
	public static void purchase(string SKU) {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(SKU);

	}
	
	
	public static void consume(string SKU) {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(SKU);
	}


	/// <summary>
	/// Becomes true only after product retrieval succeeds. It stays false if the connection or the
	/// retrieval fails.
	/// </summary>
	static bool _isInited = false;


	public void NoAdClick(){
		print("trying to purchase");
		purchase(NO_AD);
	}



	public static bool isInited {
		get {
			return _isInited;
		}
	}


	void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase) {
		
		// Only NO_AD is handled. Other SKUs are ignored.
		switch (purchase.SKU) {
			case NO_AD:
			hidingAd();
			break;
		} 
	
	}
	
	void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase) {
		switch (purchase.SKU) {
		case NO_AD:
			break;
		} 
	}
	

	
	//--------------------------------------
	//  Callbacks
	//--------------------------------------
	
	/**
 * Event raised upon an in-app purchase has been completed.
 * @see GooglePurchaseTemplate
 */
	void OnProductPurchased(BillingResult result) {
		if(result.isSuccess) {
			OnProcessingPurchasedProduct (result.purchase);
		} else {
			AndroidMessage.Create("Product Purchase Failed", result.response.ToString() + " " + result.message);
		}
		
		Debug.Log("Purchased Responce: " + result.response.ToString() + " " + result.message);
	}




	//------


	/**
 * Event raised upon an in-app purchase has been consumed.
 * @see GooglePurchaseTemplate
 */
	 void OnProductConsumed(BillingResult result) {
		if(result.isSuccess) {
			OnProcessingConsumeProduct(result.purchase);
		} else {
			AndroidMessage.Create("Product Cousume Failed",  result.response.ToString() + " " + result.message);
		}
		
		Debug.Log("Cousume Responce: " + result.response.ToString() + " " + result.message);
	}

	/**
 * Event raised when connection with google billing has been established.
 */
	 void OnBillingConnected(BillingResult result) {
		//we dont want this one anymore
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;
		
		// Product details are requested only after a successful connection. Nothing here retries
		// on failure.
		if(result.isSuccess) {
			
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
			SA_Singleton<AndroidInAppPurchaseManager>.instance.retrieveProducDetails();
			
		}
		
		Debug.Log("Connection Responce: " + result.response.ToString() + " " + result.message);
	}

	//--------------------------------------
	//  Private Methods
	//--------------------------------------
	   
	/**
 * Event raised upon a request to Retrieve In-app Store products has been finished with an error or success.
 *  Error could occured because the application is not signed by a release certificate.
 */
	 void OnRetrieveProductsFinised(BillingResult result) {
		//we dont want this one anymore
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;
		
		if(result.isSuccess) {
			_isInited = true;

			// Runs on every successful retrieval, so a purchase made in an earlier session hides
			// ads again at startup.
			hidingAd();		

		} else {
			AndroidMessage.Create("Connection Responce", result.response.ToString() + " " + result.message);
		}
	}


	void hidingAd(){
		// Acts only when the inventory reports NO_AD as purchased. Otherwise no banner or
		// PlayerPrefs change is made.
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(NO_AD)) {
			
			// Requires AdMob_Manager.instance to be set. The parity rule picks which network's
			// banner is hidden.
			AdMob_Manager.instance.Hide_AdMobBanner_Bottom();
			PlayerPrefs.SetInt("isRemoveAdScucess", 1);
			PlayerPrefs.Save();

		}
	}

	/// <summary>
	/// The consume result arrives later through OnProductConsumed.
	/// </summary>
	public void ConsumeProduct() {
		if(SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(NO_AD)) {
			consume(NO_AD);
			
			AndroidMessage.Create("Consume", "product to consume it");
			
			PlayerPrefs.DeleteKey("isRemoveAdScucess");

		} else {
			AndroidMessage.Create("Error", "You do not own product to consume it");
		}
	}

	

	/// <summary>
	/// Runs in Awake so listeners exist before any Start. A second Awake returns early because of
	/// the static guard.
	/// </summary>
	void Awake () {
		init ();

	}


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
