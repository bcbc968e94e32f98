namespace GoogleMobileAds.Common {
    using GoogleMobileAds.Api;
    using System;

    /// <summary>
    /// This has the same events and lifecycle as the banner client. The view is created with a unit
    /// ID, size and screen position, and ads then load into it. Show and hide change its place in
    /// the view hierarchy, and destroy removes it.
    /// </summary>
    internal interface INativeExpressAdClient {
        // Ad event fired when an ad has finished loading.
        event EventHandler<EventArgs> OnAdLoaded;

        // Ad event fired when an ad has failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Ad event fired when an ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Ad event fired when an ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Ad event fired when the user is about to return to the app after tapping
        // on an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a NativeExpressAdView.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize,
                                       AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Displays the Native Express ad by adding it to the view hierarchy if it
        // is not already present.
        void ShowNativeExpressAdView();

        // Hides the Native Express ad by removing it from the view hierarchy if it
        // is present.
        void HideNativeExpressAdView();

        // Destroys the NativeExpressAdView.
        void DestroyNativeExpressAdView();
  }
}
