namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        // The gender is unknown. This is the default value.
        Unknown,

        // The gender is male.
        Male,

        // The gender is female.
        Female
    }
}

namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate,
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Failure is 0, so a default value reads as failure.
    /// </summary>
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    };
}
