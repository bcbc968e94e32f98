// Stand-in for the GoogleMobileAds plug-in's AdRequest, AdSize, AdFailedToLoadEventArgs and CustomNativeEventArgs:
// empty types. Nothing in the game calls them; they only let src/GoogleMobileAds compile.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : System.EventArgs
    {
    }

    public class CustomNativeEventArgs : System.EventArgs
    {
    }
}
