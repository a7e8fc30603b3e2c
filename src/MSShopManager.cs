using System.Collections.Generic;
using UnityEngine;
using Debug = DebugUtility.Debug;

/// <summary>
/// The in-app purchases of every platform. Each platform's processor (MSShopProcInterface) talks
/// to its store and reports back through the *CB methods, which tell the listeners.
/// </summary>
public static class MSShopManager
{
	public static NetworkUnvailable networkUnavailableListeners;
	public static PurchasesDisabled purchasesDisabledListeners;
	public static PurchaseSuccess purchaseSuccessListeners;
	public static PurchaseFailed purchaseFailedListeners;
	public static PurchaseCanceled purchaseCanceledListeners;

	/// <summary>
	/// Product id to the price the store shows, once the store has answered a query.
	/// </summary>
	public static Dictionary<string, string> productPrices = new Dictionary<string, string>();

	private static MSShopProcInterface processor;
	private static string currentProductId = string.Empty;

	public static void InitializeGoogle(string publicKey)
	{
		Initialize(new PurchasingInGooglePlay(Store.GooglePlay), new string[0]);
	}

	public static void InitializeAmazon(string[] productIds)
	{
		GameObject listener = new GameObject("AmazonIAPEventListener");
		listener.AddComponent<AmazonIAPEventListener>();
		Object.DontDestroyOnLoad(listener);
		Initialize(new PurchasingInAmazon(), productIds);
	}

	public static void InitializeIOS(string[] productIds)
	{
		Initialize(new PurchasingInAppStore(), productIds);
	}

	public static void InitializeWP8()
	{
		Initialize(new PurchasingInWP8(), new string[0]);
	}

	private static void Initialize(MSShopProcInterface shopProcessor, string[] productIds)
	{
		processor = shopProcessor;
		if (productIds.Length > 0)
			processor.QueryProducts(productIds);
	}

	/// <summary>
	/// Buys a product: offline the network listeners hear of it, with purchases turned off the
	/// disabled listeners.
	/// </summary>
	public static void StartPurchase(string productId)
	{
		if (!cUtils.IsNetWorkAvailable())
		{
			if (networkUnavailableListeners != null)
				networkUnavailableListeners();
			return;
		}
		if (!processor.ArePurchasesEnabled())
		{
			if (purchasesDisabledListeners != null)
				purchasesDisabledListeners();
			return;
		}

		currentProductId = productId;
		processor.StartPurchase(productId);
	}

	public static void PurchaseSuccessCB(MSIAPDetail detail)
	{
		MSShopTranResult result = new MSShopTranResult { productId = detail.productID };
		if (purchaseSuccessListeners != null)
			purchaseSuccessListeners(result, detail.receipt, detail.signature);
	}

	public static void PurchaseFailedCB(string error)
	{
		MSShopTranResult result = new MSShopTranResult
		{
			productId = currentProductId,
			errorCode = MSShopTranResult.ERROR_PURCHASE_FAILED,
			errorMessage = error
		};
		if (purchaseFailedListeners != null)
			purchaseFailedListeners(result);
	}

	public static void QueryProductsSuccessCB(Dictionary<string, string> prices)
	{
		foreach (KeyValuePair<string, string> price in prices)
			productPrices[price.Key] = price.Value;
	}

	public static void QueryProductsFailedCB()
	{
		Debug.LogError("Store products query failed");
	}
}
