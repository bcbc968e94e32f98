/*
 * Patrols the girl while this component is enabled. Enabling resets the player's run speed to 1.2,
 * sets the agent speed to 1, turns the drums off and starts from a random waypoint. Each frame,
 * arriving at a waypoint moves her on to the next in cyclic order. If the living player enters her
 * trigger, MaquinaDeEstados switches her to the chase state.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class EstadoPatrulla : MonoBehaviour
{
    private FirstPersonController controlador;
    private ControladorNavMeshAgent controladorNavMesh;
    private MaquinaDeEstados maquinaDeEstados;
    private EstadoJugador estadoJugador;
    private Bombos bombos;
    private EstadoPersecucion estadoPersecucion;
    private AudioSource audioSource;
    public Collider colliderEnter, colliderExit;
    private CanvasGroup sangre;
    public Transform[] wayPoints;
    private int siguienteWayPoint;
    private float tiempoDeVida;

    void Awake()
    {
        controladorNavMesh = GetComponent<ControladorNavMeshAgent>();
        maquinaDeEstados = GetComponent<MaquinaDeEstados>();
        controlador = FindObjectOfType<FirstPersonController>();
        estadoJugador = FindObjectOfType<EstadoJugador>();
        audioSource = GetComponent<AudioSource>();
        bombos = FindObjectOfType<Bombos>();
        estadoPersecucion = GetComponent<EstadoPersecucion>();
        sangre = GameObject.FindWithTag("Sangre").GetComponent<CanvasGroup>();
    }

    void Update()
    {
        if(controladorNavMesh.HemosLlegado()) 
        {
            // The modulo wraps the index: with 4 waypoints, after index 3 it returns to 0.
            siguienteWayPoint = (siguienteWayPoint + 1) % wayPoints.Length;
            ActualizarWayPoint();
        }
        ActualizarTiempoDeVida();
    }

    void OnEnable()
    {
        controlador.m_RunSpeed = 1.2f;
        // The crying starts three seconds after each enable, and EmpezarALlorar checks at that
        // moment whether a chase is running.
        Invoke("EmpezarALlorar", 3);
        tiempoDeVida = 0;
        GetComponentInChildren<Animator>().SetBool("persecuccion", false);
        controladorNavMesh.navMeshAgent.speed = 1;
        // The int overload of Random.Range excludes the upper bound, so any index in the array can
        // be picked. wayPoints must hold at least one entry.
        siguienteWayPoint = Random.Range(0, wayPoints.Length);
        ActualizarWayPoint();
        bombos.bombosActivado = false;
    }

    void ActualizarWayPoint()
    {
        controladorNavMesh.ActualizarDestino(wayPoints[siguienteWayPoint].position);
    }

    void OnTriggerEnter(Collider other) 
    {
        if(other.gameObject.CompareTag("Jugador") && !estadoJugador.muerto) 
        {
            // This switches from the entry collider to the exit collider, so re-entering does not
            // trigger the chase again while it is already running.
            colliderEnter.enabled = false;
            colliderExit.enabled = true;
            ActivarPersecucion();
        }
    }

    void ActivarPersecucion() 
    {
        maquinaDeEstados.ActivarEstado(maquinaDeEstados.estadoPersecucion);
    }

    void ActualizarTiempoDeVida() 
    {
        tiempoDeVida += Time.deltaTime;
    }

    void EmpezarALlorar() 
    {
        // Crying is skipped if EstadoJugador reports a chase when the delay ends.
        if(!estadoJugador.Persiguiendo()) 
        {
            audioSource.Play();
        }
    }
}
