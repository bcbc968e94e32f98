using UnityEngine;

public class DiarioMesa : MonoBehaviour {

    private GameObject textoActivar; //GameObject que tiene el cuadro de texto.
 
    void Awake ()
    {
        textoActivar = GameObject.FindWithTag("TextoDiario"); //Obtiene el mensaje.
    }

	/// <summary>
	/// At start, hides the shared diary text and this object.
	/// </summary>
	void Start ()
    {
        if (textoActivar.activeSelf) //Si el mensaje esta activo lo desactiva.
        {
            textoActivar.SetActive(false);
        }
        gameObject.SetActive(false);
    }

    private void OnMouseDown() //Metodo cuando haces click.
    {
        EstadoJuego.diarioAgarrado = true; //Marca que el diario fue agarrado.

        // Hides only the mesh so the Invoke still runs; the object is destroyed when the
        // four-second message ends.
        GetComponent<MeshRenderer>().enabled = false;
        textoActivar.SetActive(true); //Activa el textoActivar, lo invoca y lo destruye a este gameobject.
        Invoke("Desactivar", 4);
    }

    void Desactivar()
    {
        textoActivar.SetActive(false);
        Destroy(gameObject);
    }
}
