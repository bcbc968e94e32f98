/*
 * Drives the girl's chase while this component is enabled: each frame the agent heads for the
 * player, and once the player is dead it hands over to patrol. Enabling starts a run-speed ramp, a
 * flickering main light, screams, the violin, the drums and a 0.6 blood overlay. ColisionExit ends
 * the chase while the player is alive by fading those back down and switching to patrol. Coroutine
 * handles are kept so each ramp stops its opposite before it starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class EstadoPersecucion : MonoBehaviour
{
    private FirstPersonController controlador;
    private MaquinaDeEstados maquinaDeEstados;
    private ControladorNavMeshAgent controladorNavMesh;
    private EstadoJugador estadoJugador;
    private Sonidos sonidos;
    private Bombos bombos;
    private AudioSource audioSource;
    private Transform jugador;
    public Light luzPrincipal;
    private Coroutine disminuirViolin, aumentarVelocidad, disminuirVelocidad, disminuirSangre;
    public Coroutine luzFallando;
    public CanvasGroup sangre;
    private float ultimaActivacion;
    public bool persiguiendo, violinSonando;

    void Awake ()
    {
        maquinaDeEstados = GetComponent<MaquinaDeEstados>();
        controladorNavMesh = GetComponent<ControladorNavMeshAgent>();
        controlador = FindObjectOfType<FirstPersonController>();
        jugador = GameObject.FindWithTag("Jugador").GetComponent<Transform>();
        estadoJugador = FindObjectOfType<EstadoJugador>();
        sonidos = FindObjectOfType<Sonidos>();
        audioSource = GetComponent<AudioSource>();
        bombos = FindObjectOfType<Bombos>();
        sangre = GameObject.FindWithTag("Sangre").GetComponent<CanvasGroup>();
        luzPrincipal = GameObject.FindWithTag("LuzPrincipal").GetComponent<Light>();
    }

    void Start () 
    {
        
    }

    void Update () 
    {
        if(!estadoJugador.muerto) 
        {
            controladorNavMesh.ActualizarDestino(jugador.position);
        }
        else 
        {
            maquinaDeEstados.ActivarEstado(maquinaDeEstados.estadoPatrulla);
        }
        
    }

    void OnEnable() 
    {
        IniciarEstado();
    }

    void IniciarEstado() 
    {
        // Stopping the slowdown first means the two coroutines don't take turns pushing m_RunSpeed
        // up and down.
        if(disminuirVelocidad != null) StopCoroutine(disminuirVelocidad);
        // Starting from the patrol speed of 1.2, steps of 0.05 reach 3.2 after about 40 steps.
        // Each wait lasts at least one frame, so the real duration depends on frame rate.
        aumentarVelocidad = StartCoroutine(AumentarVelocidad());
        if(luzFallando != null) StopCoroutine(luzFallando);
        luzFallando = StartCoroutine(LuzFallando());
        sonidos.grito.Play();
        sonidos.efectoNota.Play();
        audioSource.Stop();
        GetComponentInChildren<Animator>().SetBool("persecuccion", true);
        controladorNavMesh.navMeshAgent.speed = 2;
        persiguiendo = true;
        ultimaActivacion = Time.time;
        IniciarSonidoViolin();
        bombos.bombosActivado = true;
        // corrutinaActivada keeps a second ActivarBombos loop from starting when several chases
        // overlap.
        if(!bombos.corrutinaActivada) bombos.StartCoroutine(bombos.ActivarBombos());
        // Stopping a running fade keeps it from pulling the overlay back below 0.6.
        if(disminuirSangre != null) StopCoroutine(disminuirSangre);
        sangre.alpha = 0.6f;
    }

    public void ColisionExit() 
    {
        if(!estadoJugador.muerto) 
        {
            persiguiendo = false;
            DetenerSonidoViolin();
            if(aumentarVelocidad != null)StopCoroutine(aumentarVelocidad);
            // persiguiendo was just set to false, so the slowdown loop runs. From 3.2 in steps of
            // 0.02, it takes about 70 steps to reach 1.8.
            disminuirVelocidad = StartCoroutine(DisminuirVelocidad(persiguiendo));
            if(disminuirSangre != null) StopCoroutine(disminuirSangre);
            disminuirSangre = StartCoroutine(DisminuirSangre());
            if(luzFallando != null) StopCoroutine(luzFallando);
            // The flicker may have stopped at intensity 2, so the light is put back to its normal
            // 5.
            luzPrincipal.intensity = 5;
            maquinaDeEstados.ActivarEstado(maquinaDeEstados.estadoPatrulla);
        }

    }

    void OnDisable() 
    {
        persiguiendo = false;
        violinSonando = false;
    }

    void IniciarSonidoViolin() 
    {
        // The shared violin clip restarts at full volume only if no violin is reported playing.
        // This instance's flag is set either way.
        if(!estadoJugador.AlgunViolinSonando()) 
        {
            if(disminuirViolin != null) StopCoroutine(disminuirViolin);
            sonidos.efectoViolin.Play();
            sonidos.efectoViolin.volume = 1;
        }
        violinSonando = true;
    }

    void DetenerSonidoViolin() 
    {
        // The flag is cleared before the query, so this instance's own flag is already off when
        // AlgunViolinSonando is checked.
        violinSonando = false;
        if(!estadoJugador.AlgunViolinSonando()) 
        {
            disminuirViolin = StartCoroutine(DisminuirViolin());
        }
    }

    IEnumerator DisminuirViolin() 
    {
        while(sonidos.efectoViolin.volume > 0) 
        {
            yield return new WaitForSeconds(0.01f);
            // From full volume, 50 steps of 0.02 bring it to zero before Stop runs.
            sonidos.efectoViolin.volume -= 0.02f;
        }
        sonidos.efectoViolin.Stop();
    }

    IEnumerator AumentarVelocidad() 
    {
        while(controlador.m_RunSpeed < 3.2f) 
        {
            yield return new WaitForSeconds(0.01f);
            controlador.m_RunSpeed += 0.05f;
        }
    }

    IEnumerator DisminuirSangre()
    {
        while(sangre.alpha > 0) 
        {
            yield return new WaitForSeconds(0.01f);
            // From the chase value of 0.6, about 60 steps of 0.01 clear the overlay.
            sangre.alpha -= 0.01f;
        }
    }

    IEnumerator DisminuirVelocidad(bool persiguiendo = false) 
    {
        if(!persiguiendo) 
        {
            while(controlador.m_RunSpeed > 1.8f) 
            {
                yield return new WaitForSeconds(0.01f);
                controlador.m_RunSpeed -= 0.02f;
            }
        }
    }

    IEnumerator LuzFallando() 
    {
        // This loop never ends by itself. It alternates intensity between 2 and 5 with random gaps
        // of 0.05–0.4 s and only stops through StopCoroutine on the luzFallando handle.
        while(true) 
        {
            luzPrincipal.intensity = 2;
            yield return new WaitForSeconds(Random.Range(0.05f,0.4f));
            luzPrincipal.intensity = 5;
            yield return new WaitForSeconds(Random.Range(0.05f,0.4f));
            
        }
    }

}
