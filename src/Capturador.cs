using UnityEngine;

public class Capturador : MonoBehaviour {

    private int captura; //Valor que determina el prefs de cuantas captura quiero.
    public bool capturar; //Valor  booleano que me sirve para hacer una captura cuando yo quiera.

    void Start ()
    {
        captura = PlayerPrefs.GetInt("captura"); //Obtiene el prefs del numero captura.
    }
    void Update()
    {
        // Set it true to take one shot. The counter is saved after each shot so numbering
        // continues, e.g. Captura3.png then Captura4.png.
        if (capturar)
        {
            Application.CaptureScreenshot("Captura" + captura + ".png"); //Guarda la captura.
            captura++; //Cambia el numero de captura y lo guarda.
            PlayerPrefs.SetInt("captura", captura);

            Debug.Log("Captura " + captura + " guardada");
            capturar = false; //Desactiva el booleano.
        }
    }
}
