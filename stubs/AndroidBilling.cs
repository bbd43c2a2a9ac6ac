// Stand-in for the Android billing plug-in: no store is reached. Each answer comes on a later frame.
// Connecting and retrieving succeed; a purchase answers unpaid unless a test's own call sets
// takesPayment. The inventory lives in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager> {

	public static event Action<BillingResult> ActionProductPurchased;
	public static event Action<BillingResult> ActionProductConsumed;
	public static event Action<BillingResult> ActionBillingSetupFinished;
	public static event Action<BillingResult> ActionRetrieveProducsFinished;

	/// <summary>Only a test's own call sets this; nothing else takes payment.</summary>
	public static bool takesPayment;

	public AndroidInventory inventory = new AndroidInventory();
	List<string> products = new List<string>();

	public void AddProduct (string SKU) {
		products.Add(SKU);
	}

	public void loadStore () {
		Later(() => ActionBillingSetupFinished?.Invoke(new BillingResult(0, "Billing connected")));
	}

	public void retrieveProducDetails () {
		Later(() => ActionRetrieveProducsFinished?.Invoke(new BillingResult(0, products.Count + " products retrieved")));
	}

	public void purchase (string SKU) {
		Later(() => {
			if (!takesPayment) {
				ActionProductPurchased?.Invoke(new BillingResult(1, "Payment not taken"));
				return;
			}
			inventory.owned.Add(SKU);
			ActionProductPurchased?.Invoke(new BillingResult(0, "Purchased", SKU));
		});
	}

	public void consume (string SKU) {
		Later(() => ActionProductConsumed?.Invoke(inventory.owned.Remove(SKU) ? new BillingResult(0, "Consumed", SKU) : new BillingResult(8, "Not owned")));
	}
}

public class AndroidInventory {

	internal HashSet<string> owned = new HashSet<string>();

	public bool IsProductPurchased (string SKU) {
		return owned.Contains(SKU);
	}
}

public class GooglePurchaseTemplate {
	public string SKU;
}

public class BillingResult {

	public int response;
	public string message;
	public GooglePurchaseTemplate purchase;

	public BillingResult (int response, string message, string SKU = null) {
		this.response = response;
		this.message = message;
		purchase = new GooglePurchaseTemplate { SKU = SKU };
	}

	public bool isSuccess {
		get { return response == 0; }
	}
}

public static class AndroidMessage {
	public static void Create (string title, string message) {
		Engine.Log("dialog " + title + ": " + message);
	}
}
