/*
 * Loads an ad from a request and reports a failure or a loaded custom native template ad through
 * events.
 */
namespace GoogleMobileAds.Common {
    using GoogleMobileAds.Api;
    using System;

    internal interface IAdLoaderClient {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
