/*
 * Plays a repeating drum pattern from the ActivarBombos coroutine: bombo1, bombo1, then bombo2,
 * with a tiempoEspera wait after each. The pattern repeats while bombosActivado is true, and
 * corrutinaActivada stays true until the loop ends.
 */
using UnityEngine;
using System.Collections;

public class Bombos : MonoBehaviour {

    //Audios de los bombos, tiempo de espera y activador de metodos.
    public AudioSource bombo1;
    public AudioSource bombo2;
    public float tiempoEspera;
    public bool bombosActivado, corrutinaActivada;

    void Start ()
    {   }
	
	void Update ()
    {   }

    public IEnumerator ActivarBombos() //Metodo en el cual reproduce los bombos.
    {
        corrutinaActivada = true;
        while (bombosActivado)
        {
            // Each beat rechecks the flag, so clearing it mid-cycle silences the remaining beats,
            // but the loop exits only after that cycle's waits finish.
            if (bombosActivado)
            {
                bombo1.Play();
            }
            yield return new WaitForSeconds(tiempoEspera);
            if (bombosActivado)
            {
                bombo1.Play();
            }
            yield return new WaitForSeconds(tiempoEspera);
            if (bombosActivado)
            {
                bombo2.Play();
            }
            yield return new WaitForSeconds(tiempoEspera);
        }
        corrutinaActivada = false;
    }
}
