public interface MSShopProcInterface
{
	bool ArePurchasesEnabled();
	
	void QueryProducts(string[] productIds);
	
	void StartPurchase(string productId);

}

/// <summary>
/// Codes are 1 for purchase, 2 for query and 3 for billing; a default errorCode of 0 matches none
/// of them.
/// </summary>
public struct MSShopTranResult
{
	public const int ERROR_GOOGLE_BILLING = 3;
	public const int ERROR_PURCHASE_FAILED = 1;

	public const int ERROR_QUERY_FAILED = 2;

	public string errorMessage;

	public int errorCode;

	public string productId;
}

/// <summary>
/// Callback shapes for purchase outcomes; only failure and success carry a result.
/// </summary>
public delegate void NetworkUnvailable();

public delegate void PurchaseCanceled();

public delegate void PurchaseFailed(MSShopTranResult result);

public delegate void PurchaseSuccess(MSShopTranResult result, string receipt, string signature);

public delegate void PurchasesDisabled();
