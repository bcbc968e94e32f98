using UnityEngine;
using System.Collections;

public class ColisionadorVela : MonoBehaviour
{
    //Obtengo componentes.
    private Transform jugador;
    private Light luz;

    private Coroutine calculo;

    private float distancia, distanciaInicial, distanciaRecorrida;
    private float luzIntensidad, luzIntensidadInicial;

    public float diferenciaRestar;

    private void Awake()
    {
        //Obtengo componentes.
        jugador = GameObject.FindWithTag("Jugador").GetComponent<Transform>();
        luz = GameObject.FindWithTag("LuzPrincipal").GetComponent<Light>();
    }

    private void Start()
    {
        // Saved once so that leaving the trigger can restore it.
        luzIntensidadInicial = luz.intensity; //Guardo la intensidad de luz.
    }

    private void Update()
    {   }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Jugador")) //Que el jugador entre en el collider.
        {
            //Calcula la distancia y resta diferenciaRestar.
            distanciaInicial = Vector3.Distance(transform.position, jugador.transform.position) - diferenciaRestar;
            Debug.Log(distanciaInicial);

            //Inicia la corrutina de calculo de distancia.
            calculo = StartCoroutine(IniciarCalculo());
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Jugador")) //Que el jugador salga del collider.
        {
            // Stops the loop started on entry and puts back the saved intensity.
            StopCoroutine(calculo); //Detiene la corrutina de calculo de distancia.

            luz.intensity = luzIntensidadInicial; //Devuelve la luz a su valor inicial.
        }
    }

    private IEnumerator IniciarCalculo() //IEnumerator con el calculo de la distancia, distanciaRecorrida y intensidad de luz.
    {
        while (true)
        {
            distancia = Vector3.Distance(transform.position, jugador.transform.position) - diferenciaRestar;
            // Percent of the entry distance plus 20. With entry 10 and current 5: 5*100/10+20 =
            // 70, so the light gets 70% of its initial intensity, clamped to 0..5.
            distanciaRecorrida = distancia * 100 / distanciaInicial + 20;
            luzIntensidad = luzIntensidadInicial * (distanciaRecorrida / 100);
            luz.intensity = Mathf.Clamp(luzIntensidad, 0, 5);
 
            yield return null;
        }
    }
}
