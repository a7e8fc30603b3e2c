namespace GoogleMobileAds.Api
{
    // The IDefaultInAppPurchaseProcessor interface defines an interface for
    // handling in-app purchases.
    public interface IDefaultInAppPurchaseProcessor
    {
        // Processes a successfully completed purchase. For consumable products,
        // the implementation must call FinishPurchase on the IInAppPurchaseResult
        // to complete the transaction with the platform IAP server.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        // Checks if the signature is valid; otherwise, reject the purchase. Return
        // true if the purchase is valid, and false if the purchase is not valid.
        // The sku is the unique id for the product to purchase.
        bool IsValidPurchase(string sku);

        // Gets the Android public key for validating the signature from the
        // platform.
        string AndroidPublicKey { get; }
    }
}
