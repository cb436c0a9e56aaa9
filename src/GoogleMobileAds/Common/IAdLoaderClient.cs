using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-side native ad loader. LoadAd returns nothing, so results arrive only through its
    /// two events.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // Event that is fired when a native template ad has been received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Event that is fired when an ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Requests an ad.
        void LoadAd(AdRequest request);
    }
}
