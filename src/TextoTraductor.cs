/*
 * Fills the Text on this object with the Spanish or English string chosen by the shared language
 * setting.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextoTraductor : MonoBehaviour {
    Text texto;

    [Header("Español")]
    public string TextoEspañol;

    [Header("Ingles")]
    public string TextoIngles;

    private void Awake() {
        texto = GetComponent<Text>();
    }

    // Use this for initialization
    void Start () {
        InicializarTexto();
	}
	
	public void InicializarTexto () {
        // Any value other than español falls back to English.
        if (ManagerIdioma.idioma == "español") {
            texto.text = TextoEspañol;
        } else {
            texto.text = TextoIngles;
        }
    }
}
