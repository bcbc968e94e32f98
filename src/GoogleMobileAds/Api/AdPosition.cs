namespace GoogleMobileAds.Api {
    // This enumerates the possible positions of an AdView with respect to the
    // screen.
    public enum AdPosition {
        // Positions the ad at the top of the screen.
        Top,
        
        // Positions the ad at the bottom of the screen.
        Bottom,

        // Positions the ad at the top left of the screen.
        TopLeft,

        // Positions the ad at the top right of the screen.
        TopRight,

        // Positions the ad at the bottom left of the screen.
        BottomLeft,

        // Positions the ad at the bottom right of the screen.
        BottomRight,

        // Positions the ad in the center of the screen.
        Center,
    }
}
