/*
 * Opens the game's store listing through a market URI.
 */
using UnityEngine;

public class Boton_Puntuar : MonoBehaviour {

	public void Puntuar ()
    {
        Application.OpenURL("market://details?id=com.example.juegodemo");
    }
}
