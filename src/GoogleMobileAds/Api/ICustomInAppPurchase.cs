namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Passed to ICustomInAppPurchaseProcessor.ProcessInAppPurchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        // Gets the product id of the in-app purchase.
        string ProductId { get; }

        // Records the resolution of the purchase. Must be called by the publisher.
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
