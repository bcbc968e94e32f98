namespace GoogleMobileAds.Common {
    using GoogleMobileAds.Api;
    using System;

  /// <summary>
  /// The view is created with its unit ID, size and position before ads load into it. Show and hide
  /// only add or remove it from the hierarchy. Destroy ends it.
  /// </summary>
  internal interface IBannerClient {
    // Ad event fired when an ad has finished loading.
    event EventHandler<EventArgs> OnAdLoaded;

    // Ad event fired when an ad has failed to load.
    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    // Ad event fired when an ad is opened.
    event EventHandler<EventArgs> OnAdOpening;

    // Ad event fired when an ad is closed.
    event EventHandler<EventArgs> OnAdClosed;

    // Ad event fired when the user has left the application, such as after
    // tapping an ad opening an external URL.
    event EventHandler<EventArgs> OnAdLeavingApplication;

    // Creates a BannerView.
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    // Loads an ad.
    void LoadAd(AdRequest request);

    // Displays the BannerView by adding it to the view hierarchy if it is not
    // already present.
    void ShowBannerView();

    // Hides the BannerView by removing it from the view hierarchy if it is
    // present.
    void HideBannerView();

    // Destroys the BannerView.
    void DestroyBannerView();
  }
}
