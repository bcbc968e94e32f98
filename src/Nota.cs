/*
 * Clicking the note counts it in the game state, plays a sound, shows the count out of seven,
 * lights its candle and hides the note.
 */
using UnityEngine;
using UnityEngine.UI;

public class Nota : MonoBehaviour {
    EstadoJuego estadoJuego;
    Text textoHojas;

    public GameObject vela;

    public int numeroMesa;

    [HideInInspector]
    public bool notaRecogida;

    // Use this for initialization
    void Awake () {
        estadoJuego = FindObjectOfType<EstadoJuego>();
        textoHojas = GameObject.FindWithTag("TextoHojas").GetComponent<Text>();
    }

    private void OnMouseDown() {
        estadoJuego.notas++;
        FindObjectOfType<Sonidos>().efectoNota.Play();
        textoHojas.text = estadoJuego.notas + "/7";
        notaRecogida = true;
        vela.SetActive(true);
        // Only the click that makes the count exactly seven opens the diary at this note's table.
        if (estadoJuego.notas == 7) {
            estadoJuego.ActivarDiario(numeroMesa);
        }

        gameObject.SetActive(false);
    }

}
