/*
 * At start, registers a test-device list and prepares an interstitial on the same manager whose
 * ShowInterstitial the menu buttons call.
 */
using UnityEngine;
using UnityEngine.UI;

public class CentroAdMob : MonoBehaviour
{

	void Start ()
    {
        string[] devices = new string[] { "YOUR_TEST_DEVICE_ID" };
        EasyGoogleMobileAds.GetInterstitialManager().SetTestDevices(true, devices);
        EasyGoogleMobileAds.GetInterstitialManager().PrepareInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");          
	}
	
	void Update ()
    {
		
	}
}
