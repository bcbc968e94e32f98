// Stand-in for the EasyGoogleMobileAds plug-in: ad services are not rebuilt. PrepareInterstitial loads one
// interstitial; ShowInterstitial shows (prints) the loaded one once, and does nothing when none is loaded.
public static class EasyGoogleMobileAds
{
    private static readonly InterstitialManager manager = new InterstitialManager();

    public static InterstitialManager GetInterstitialManager()
    {
        return manager;
    }

    public class InterstitialManager
    {
        private string cargado;

        public void SetTestDevices(bool testMode, string[] devices)
        {
        }

        public void PrepareInterstitial(string unitId)
        {
            cargado = unitId;
        }

        public void ShowInterstitial()
        {
            if (cargado != null)
            {
                System.Console.WriteLine("Interstitial: " + cargado);
                cargado = null;
            }
        }
    }
}
