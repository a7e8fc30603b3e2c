using com.amazon.device.iap.cpt;

/// <summary>
/// Purchases through Amazon's store; its answers reach MSShopManager through AmazonIAPEventListener.
/// </summary>
public class PurchasingInAmazon : MSShopProcInterface
{
	public bool ArePurchasesEnabled()
	{
		return true;
	}

	public void QueryProducts(string[] productIds)
	{
		AmazonIAPManager.GetUserData();
		AmazonIAPManager.GetProductData(productIds);
	}

	public void StartPurchase(string productId)
	{
		AmazonIAPManager.Purchase(productId);
	}
}
