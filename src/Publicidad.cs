using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Publicidad : MonoBehaviour {

    private Boton_Ok botonOk;

    public GameObject cuadroNegro;
    public GameObject cuadroAnuncioNoCargo;

    public void MostrarAnuncio ()
    {
        if (Advertisement.IsReady("video"))
        {
            var opciones = new ShowOptions { resultCallback = HandleShowResult }; //Anuncio de video, al terminar revive al jugador.

            Advertisement.Show("video", opciones);
        }
        else //Si el anuncio no esta listo muestra durante 3 segundos un cartel que no cargo el anuncio.
        {
            cuadroAnuncioNoCargo.SetActive(true);
            // Each tap while no ad is ready schedules its own three-second hide.
            Invoke("Desactivar", 3f);
        }
    }
    void Desactivar ()
    {
        cuadroAnuncioNoCargo.SetActive(false);
    }
    /// <summary>
    /// Every result, even a failed or skipped video, revives the player and hides the black panel
    /// one second later.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        botonOk = FindObjectOfType<Boton_Ok>();

        switch (result) //Switch que dependiendo que pasa con el video hace lo siguiente.
        {
            case ShowResult.Failed:
                botonOk.JugadorRevive();
                Invoke("DesactivarCuadro", 1f);
                break;
            case ShowResult.Skipped:
                botonOk.JugadorRevive();
                Invoke("DesactivarCuadro", 1f);
                break;
            case ShowResult.Finished:
                botonOk.JugadorRevive();
                Invoke("DesactivarCuadro", 1f);
                break;
        }

        // This runs after the switch, so the panel turns on before the delayed hide fires.
        cuadroNegro.SetActive(true); 
    }

    void DesactivarCuadro()
    {
        cuadroNegro.SetActive(false);
    }
}
