/*
 * Shows an interstitial ad, then returns to the EscenaMenu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Boton_Menu : MonoBehaviour {

	public void Menu()
    {
        EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
        SceneManager.LoadScene("EscenaMenu");
    }
}
