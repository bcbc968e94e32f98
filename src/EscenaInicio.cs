using UnityEngine;
using UnityEngine.SceneManagement;

public class EscenaInicio : MonoBehaviour
{
    public GameObject textoCargando;
    public AudioSource efecto;

    /// <summary>
    /// Sequence: sound at 4.5 s, loading text at 14.5 s, EscenaJuego at 15 s.
    /// </summary>
    void Start ()
    {
        textoCargando.SetActive(false); //Desactiva el texto de cargando.
        Invoke("Efecto", 4.5f); //Activa un metodo de efecto de sonido.

        Invoke("Activar", 14.5f); //Activa el texto de cargando y carga el nivel.
        Invoke("CargarEscena", 15); 
    }

    void Activar()
    {
        textoCargando.SetActive(true);
    }

    void Efecto()
    {
        efecto.Play();
    }

    void CargarEscena() //Metodo de carga de escena.
    {
        SceneManager.LoadScene("EscenaJuego");
    }
}
