/*
 * Main menu buttons. Jugar shows the loading object after 0.2 s and loads EscenaInicio after 1 s,
 * and Opciones and Opciones_Salir show and hide the options panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Bot_Esc_Menu : MonoBehaviour {

    public GameObject cargando;
    public GameObject opciones;

    public void Jugar()
    {
        // Invoke finds methods by name, so renaming Act_Cargando or Act_Escena breaks these
        // delayed calls without a compile error.
        Invoke("Act_Cargando", 0.2f);
        Invoke("Act_Escena", 1.0f);
    }

    public void Opciones ()
    {
        opciones.SetActive(true);
    }

    public void Opciones_Salir ()
    {
        opciones.SetActive(false);
    }
	
    void Act_Cargando()
    {
        cargando.SetActive(true);
    }

    void Act_Escena()
    {
        SceneManager.LoadScene("EscenaInicio");
    }

    public void Salir ()
    {
        EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
        Application.Quit();
    }
}
