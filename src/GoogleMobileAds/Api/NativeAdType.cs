namespace GoogleMobileAds.Api {
    using System;

    // Add types are used to define the assets to display to the user.
    public enum NativeAdType {
        // Ad Type defined by the developer.
        CustomTemplate
    }
}
