using UnityEngine;

public class ActivadorNiñaColgada : MonoBehaviour
{
    private EstadoJugador estadoJugador;
    private Sonidos sonidos;

    public GameObject niñaColgada;
    private Light luzPrincipal;

    private bool yaFueActivado;

    void Awake()
    {
        //Obtiene componentes y scripts.
        luzPrincipal = GameObject.FindWithTag("LuzPrincipal").GetComponent<Light>();
        sonidos = FindObjectOfType<Sonidos>();
        estadoJugador = FindObjectOfType<EstadoJugador>();
    }

    void Start()
    { }

    void Update()
    {   }

    void OnTriggerEnter(Collider other)
    {
        // Fires at most once per trigger, never during a chase, and only after the shared cooldown
        // time has passed.
        if (!estadoJugador.Persiguiendo() && !yaFueActivado && Time.time > EstadoJuego.tiempoActivador && other.gameObject.CompareTag("Jugador")) //Cumple que no este persiguiendo, el tiempo de que se activo y que lo toco el jugador.
        {
            //Activa el evento y empieza a contar el tiempo de espera.
            yaFueActivado = true;
            // Moves the shared cooldown forward for every trigger. With the default 60, a trigger
            // at 30 s allows the next one after 90 s.
            EstadoJuego.tiempoActivador = Time.time + EstadoJuego.tiempoActivadorEspera;

            luzPrincipal.color = Color.red; //Pinta la luz de rojo y activa los objetos.
            niñaColgada.SetActive(true);

            sonidos.efectoNota.Play(); //Activa los efectos de sonido.
            sonidos.efectoViolin.Play();
            sonidos.efectoPerder.Play();

            Invoke("Eliminar", 2.5f);
        }
    }

    /// <summary>
    /// Only the violin is stopped; the note and lose sounds play out.
    /// </summary>
    void Eliminar() //Metodo que desactiva el evento.
    {
        luzPrincipal.color = Color.white;
        niñaColgada.SetActive(false);
        sonidos.efectoViolin.Stop();
    }
}
