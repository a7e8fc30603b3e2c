/// <summary>
/// Purchases through Apple's App Store.
/// </summary>
public class PurchasingInAppStore : PurchasingInGooglePlay
{
	public PurchasingInAppStore() : base(Store.AppStore)
	{
	}
}
