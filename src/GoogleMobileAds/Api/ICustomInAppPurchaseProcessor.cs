namespace GoogleMobileAds.Api
{
    // The ICustomInAppPurchaseProcessor interface defines an interface for
    // handling in-app purchases initiated through ads from the Google Mobile Ads
    // SDK.
    public interface ICustomInAppPurchaseProcessor
    {
        // Process an IAP coming from Google Mobile Ads SDK.
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
