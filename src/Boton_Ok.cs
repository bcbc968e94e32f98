/*
 * Ok asks the scene's Publicidad to show an ad, and JugadorRevive passes the revive on to
 * EstadoNiña.
 */
using UnityEngine;

public class Boton_Ok : MonoBehaviour
{
    private EstadoNiña estadoNiña;

    private Publicidad publicidad;

    void Awake ()
    {
        //Obtiene scripts.
        estadoNiña = FindObjectOfType<EstadoNiña>();

        publicidad = FindObjectOfType<Publicidad>();
    }

	public void Ok ()
    {
        publicidad.MostrarAnuncio(); //Activa el metodo de mostrar publicidad.
    }

    /// <summary>
    /// Publicidad.HandleShowResult calls this for the failed, skipped and finished results.
    /// </summary>
    public void JugadorRevive()
    {
        estadoNiña.JugadorRevive();

    }
}
