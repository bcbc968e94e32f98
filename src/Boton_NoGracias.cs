/*
 * Shows an interstitial ad and loads EscenaMenu, the same steps as Boton_Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Boton_NoGracias : MonoBehaviour {

	public void Cargar ()
    {
        EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
        SceneManager.LoadScene("EscenaMenu");
	}
}
