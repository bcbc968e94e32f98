/*
 * Handles the girl touching the player: the first collision runs a death sequence, and
 * JugadorRevive reverses it. On death it stops the agent and the crying, shows the blood overlay
 * at full, plays the scream and note sounds, and points both look scripts at each other. It also
 * disables the on-screen controls and sets estadoJugador.muerto. Timed calls then play the losing
 * sound at 1 s and show the panel cuadro at 3.5 s.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityStandardAssets.Characters.FirstPerson;

public class EstadoNiña : MonoBehaviour
{
    private FirstPersonController controlador;
    private EstadoJugador estadoJugador;
    private EstadoPatrulla estadoPatrulla;
    private Sonidos sonidos;
    private MirarJugador mirarJugador;
    private ControladorNavMeshAgent controladorNavMesh;
    private MirarNiña mirarNiña;
    private Bombos bombos;
    private RecolocarNiña recolocarNiña;
    private Animator animator;
    private NavMeshAgent navMeshAgentComponente;
    private Canvas controles;
    private CanvasGroup sangre;
    private GameObject[] demasNiñas;
    private AudioSource llantoNiña;
    private GameObject jugador;
    public GameObject cuadro;


    void Awake () 
    {
        controlador = FindObjectOfType<FirstPersonController>();
        estadoPatrulla = GetComponent<EstadoPatrulla>();
        llantoNiña = GameObject.FindWithTag("Niña").GetComponent<AudioSource>();
        estadoJugador = FindObjectOfType<EstadoJugador>();
        sonidos = FindObjectOfType<Sonidos>();
        mirarJugador = GetComponent<MirarJugador>();
        controladorNavMesh = GetComponent<ControladorNavMeshAgent>();
        animator = GetComponentInChildren<Animator>();
        bombos = FindObjectOfType<Bombos>();
        sangre = GameObject.FindWithTag("Sangre").GetComponent<CanvasGroup>();
        mirarNiña = FindObjectOfType<MirarNiña>();
        recolocarNiña = GetComponent<RecolocarNiña>();
        navMeshAgentComponente = GetComponent<NavMeshAgent>();
        controles = GameObject.FindWithTag("Controles").GetComponent<Canvas>();
        }


    void Start () 
    {
        // Random.Range with int arguments excludes the upper bound, so each girl starts crying
        // after a whole-second delay from 0 to 4.
        Invoke("IniciarAudio",Random.Range(0,5));
    }  


    void Update ()
    {
        
    }

    void IniciarAudio() 
    {
        GetComponent<AudioSource>().Play();
    }

    void OnCollisionEnter (Collision coll) 
    {
       if(coll.gameObject.CompareTag("Jugador")) 
       {
            JugadorMuere();
       }
    }
    
    void JugadorMuere() 
    {
        // muerto is set at the end of this block, so later collisions while the player is already
        // dead do not restart the sounds or timers.
        if(!estadoJugador.muerto) 
        {
            Invoke("SonidoPerder",1);
            Invoke("ActivarDespuesDeMorir",3.5f);
            controles.enabled = false;
            sonidos.grito.Play();
            sonidos.efectoNota.Play();
            // Gives the player's look script this girl's transform, so the dead player faces
            // whichever girl caused the death.
            mirarNiña.niña = gameObject.transform;
            mirarNiña.mirarNiña = true;
            mirarJugador.mirarJugador = true;
            animator.SetTrigger("jugadorMuere");
            controladorNavMesh.Detener();
            llantoNiña.Stop();
            sangre.alpha = 1;
            bombos.bombosActivado = false;
            estadoJugador.muerto = true;
        }
    }

    public void JugadorRevive() 
    {
        controlador.enabled = true;
        cuadro.SetActive(false);
        controles.enabled = true;
        mirarNiña.mirarNiña = false;
        mirarJugador.mirarJugador = false;
        animator.SetTrigger("jugadorRevive");
        // The agent is switched off while Recolocar moves the girl and switched back on
        // afterwards, so the agent's own position tracking does not undo the move. Reanudar then
        // resumes the paused navigation.
        navMeshAgentComponente.enabled = false;
        recolocarNiña.Recolocar();
        navMeshAgentComponente.enabled = true;
        controladorNavMesh.Reanudar();
        llantoNiña.Play();
        sangre.alpha = 0;
        // Clearing muerto last lets the patrol and chase scripts react to the player again.
        estadoJugador.muerto = false;
    }

    void SonidoPerder() 
    {
        sonidos.efectoPerder.Play();
    }

    void ActivarDespuesDeMorir() 
    {
        // The violin is cut off abruptly here, at the moment the death panel appears.
        sonidos.efectoViolin.Stop();
        cuadro.SetActive(true);
    }
}
