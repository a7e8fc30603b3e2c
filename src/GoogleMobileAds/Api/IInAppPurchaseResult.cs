namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Passed to IDefaultInAppPurchaseProcessor.ProcessCompletedInAppPurchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        // Gets the product id of the in-app purchase.
        string ProductId { get; }

        // Completes a consumable purchase. Once the method returns, the product
        // can be presented to the user again for purchase. This is appropriate for
        // products that can only be purchased once. Only for consumable IAPs.
        void FinishPurchase();
    }
}
