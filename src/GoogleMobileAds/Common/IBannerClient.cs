using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing; the outcome arrives only through OnAdLoaded or OnAdFailedToLoad.
    /// </summary>
    internal interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the banner view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad returns from the overlay.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad is about to launch a new application (i.e., the Play
        // Store).
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view with the specified width, height, and position on
        // the screen.
        void CreateBannerView(
            string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad into the banner view.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view and releases references to it.
        void DestroyBannerView();
    }
}
