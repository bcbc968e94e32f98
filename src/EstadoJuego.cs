using UnityEngine;
using UnityEngine.SceneManagement;

public class EstadoJuego : MonoBehaviour
{
    public int notas;
    public static bool diarioAgarrado;
    /// <summary>
    /// Static, so its value stays across scene loads unless something resets it.
    /// </summary>
    public static float tiempoActivador; //Momento a partir del cual se puede activar la pesadilla.
    public static float tiempoActivadorEspera = 60; //Tiempo de espera de la pesadilla.

    public GameObject[] diarios; //Mensajes de las mesas.
    void Awake()
    {   }


    void Update()
    {   }

    public void ActivarDiario(int numeroMesa)
    {
        //Activa el mensaje del diario dependiendo en el lugar que se encuentre.
        diarios[numeroMesa - 1].SetActive(true);
        Debug.Log ("Diaro " + numeroMesa + " activado");
    }

    void ActivarCuadro ()
    {
       
    }
}
