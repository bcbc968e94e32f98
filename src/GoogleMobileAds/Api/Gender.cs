namespace GoogleMobileAds.Api {
    // Ad request gender.
    public enum Gender {
        // Unknown gender.
        Unknown,

        // Male gender.
        Male,

        // Female gender.
        Female
    }
}
