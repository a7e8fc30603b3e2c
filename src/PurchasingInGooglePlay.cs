/// <summary>
/// Declares a shop interface and an implementation that forwards each call to a Store and routes
/// its results to MSShopManager's static callbacks. MSShopTranResult carries an error code, a
/// message and a product ID. StartPurchase packs the product ID, together with the store's receipt
/// and signature, into an MSIAPDetail. On a query failure, QueryProductsFailedCB is called without
/// the store's error.
/// </summary>
public interface MSShopProcInterface
{
	bool ArePurchasesEnabled();
	
	void QueryProducts(string[] productIds);
	
	void StartPurchase(string productId);

}

public struct MSShopTranResult
{
	public const int ERROR_GOOGLE_BILLING = 3;
	public const int ERROR_PURCHASE_FAILED = 1;

	public const int ERROR_QUERY_FAILED = 2;

	/// <summary>
	/// Aliases ERROR_GOOGLE_BILLING, so NotLoggedInError is 3 and shares that code with billing
	/// errors.
	/// </summary>
	public static class ErrorCode { public const int NotLoggedInError = ERROR_GOOGLE_BILLING; }

	public string errorMessage;

	public int errorCode;

	public string productId;
}

public delegate void NetworkUnvailable();

public delegate void PurchaseCanceled();

public delegate void PurchaseFailed(MSShopTranResult result);

public delegate void PurchaseSuccess(MSShopTranResult result, string receipt, string signature);

public delegate void PurchasesDisabled();

/// <summary>
/// Purchases through a store's billing: Google Play's, and the stores that share its shape.
/// </summary>
public class PurchasingInGooglePlay : MSShopProcInterface
{
	private readonly Store store;

	public PurchasingInGooglePlay(Store store)
	{
		this.store = store;
	}

	public bool ArePurchasesEnabled()
	{
		return store.purchasesEnabled;
	}

	public void QueryProducts(string[] productIds)
	{
		store.QueryProducts(productIds, MSShopManager.QueryProductsSuccessCB, error => MSShopManager.QueryProductsFailedCB());
	}

	public void StartPurchase(string productId)
	{
		// The lambda captures productId, so the success callback reports which product was bought,
		// even though the store returns only a receipt and a signature.
		store.Purchase(productId,
			(receipt, signature) => MSShopManager.PurchaseSuccessCB(new MSIAPDetail { productID = productId, receipt = receipt, signature = signature }),
			MSShopManager.PurchaseFailedCB);
	}
}
