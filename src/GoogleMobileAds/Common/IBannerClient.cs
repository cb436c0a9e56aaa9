using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-side banner backend. LoadAd returns nothing, so success or failure arrives only
    /// through these events. Handlers must be attached before loading, or an early result is
    /// missed.
    /// </summary>
    internal interface IBannerClient
    {
        // Event that gets triggered when an ad has finished loading.
        event EventHandler<EventArgs> OnAdLoaded;
        // Event that gets triggered when an ad has failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        // Event that gets triggered when the ad is opening an overlay that
        // covers the screen.
        event EventHandler<EventArgs> OnAdOpening;
        // Event that gets triggered when the ad is returning to the application
        // after closing the ad's overlay.
        event EventHandler<EventArgs> OnAdClosed;
        // Event that gets triggered when the ad has left the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads a new ad on this instance.
        void LoadAd(AdRequest request);

        // Shows a banner that was previously hidden.
        void ShowBannerView();

        // Hides the banner.
        void HideBannerView();

        // Releases the resources associated with this instance.
        void DestroyBannerView();
    }
}
