using UnityEngine;
using UnityEngine.SceneManagement;

public class Bot_Esc_Idioma : MonoBehaviour {

    public GameObject cargando;

    /// <summary>
    /// Saves the choice to PlayerPrefs and ManagerIdioma.idioma, shows the loading panel at 0.5 s
    /// and loads EscenaMenu at 1 s.
    /// </summary>
    public void Español() //Metodos para cargar un idioma y cambiar de escena.
    {
        PlayerPrefs.SetString("idioma", "español");
        ManagerIdioma.idioma = "español";

        Invoke("Act_Cargando", 0.5f);
        Invoke("Act_Escena", 1.0f);
    }

    public void Ingles() //Metodos para cargar un idioma y cambiar de escena.
    {
        PlayerPrefs.SetString("idioma", "ingles");
        ManagerIdioma.idioma = "ingles";

        Invoke("Act_Cargando", 0.5f);
        Invoke("Act_Escena", 1.0f);

    }

    void Act_Cargando()
    {
        cargando.SetActive(true);
    }

    void Act_Escena()
    {
        SceneManager.LoadScene("EscenaMenu");
    }
}
