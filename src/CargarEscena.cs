/*
 * Button action that loads whichever scene nombreEscena names, set per instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CargarEscena : MonoBehaviour {

    [Header("Escena")]

    public string nombreEscena;

	public void Cargar ()
    {
        SceneManager.LoadScene(nombreEscena);
    }
}
