using UnityEngine;

public class CamaraDesparentar : MonoBehaviour {

    public Transform jugador; //Transform del jugador


    void Awake ()
    {
        jugador = GameObject.FindWithTag("Jugador").GetComponent<Transform>(); //Obtengo el Transform del jugador.
    }

	void Start ()
    {
        Invoke("Desparentar", 15.0f); //Ejecuto el metodo desparentar luego de 15 segundos.
	}

    /// <summary>
    /// Runs 15 s after Start and moves the camera under the player found in Awake.
    /// </summary>
    void Desparentar()
    {
        transform.parent = null; //Desparento la camara y la hago hija del jugador.
        transform.SetParent(jugador.transform);
    }
}
