/*
 * Keeps the chosen language in both PlayerPrefs and the static idioma field that other code reads,
 * and Awake reloads it. Picking a language refreshes every TextoTraductor in the scene, but only
 * when inicializarTextos is set.
 */
using UnityEngine;

public class ManagerIdioma : MonoBehaviour
{
    public static string idioma;
    public bool inicializarTextos;
    private TextoTraductor[] textoTraductor;

    void Awake()
    {
        idioma = PlayerPrefs.GetString("idioma");
    }

    public void Español() 
    {
        PlayerPrefs.SetString("idioma", "español");
        idioma = "español";
        InicializarTextos();
    }

    public void Ingles() 
    {
        PlayerPrefs.SetString("idioma", "ingles");
        idioma = "ingles";
        InicializarTextos();
    }

    void InicializarTextos() 
    {
        textoTraductor = FindObjectsOfType<TextoTraductor>();
        if(inicializarTextos) 
        {
            foreach (TextoTraductor t in textoTraductor)
            {
                t.InicializarTexto();
            }
        }
        
    }
}
