using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing, so load outcomes arrive only through these events.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // Raised when an ad fails to load into the ad loader.
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a custom native template ad is received.
        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Sends a request to load an ad into the ad loader.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
