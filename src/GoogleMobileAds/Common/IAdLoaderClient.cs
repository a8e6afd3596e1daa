using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // IAdLoaderClient defines an AdLoader client interface.
    public interface IAdLoaderClient
    {
        // Event handlers
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a custom template ad loads, the only NativeAdType defined.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Requests ad.
        void LoadAd(AdRequest request);
    }
}
