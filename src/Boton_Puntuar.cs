using UnityEngine;

public class Boton_Puntuar : MonoBehaviour {

	public void Puntuar ()
    {
        // Opens the store listing through the market scheme used on Android.
        Application.OpenURL("market://details?q=pname:com.example.juegodemo/");
    }
}
