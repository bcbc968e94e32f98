/*
 * When the player enters this trigger, it runs a timed ending. A black panel appears and the girl
 * is hidden. One second later, controls, the player and the leaf text are switched off, the light
 * and a separate camera come on, and the room animation starts. Each step schedules the next by
 * name with Invoke, so renaming a step method breaks the chain without a compile error.
 */
using UnityEngine;

public class ColisionadorHabitacion : MonoBehaviour
{
    private GameObject jugador;
    public GameObject cuadroNegro;
    public GameObject camara;
    private GameObject niña;
    public GameObject luz;
    private Animator animator;
    private Canvas controles;
    private AudioSource sonidoEfecto;
    public GameObject cuadroGano;
    public GameObject textoHojas;

    void Awake()
    {
        jugador = GameObject.FindWithTag("Jugador");
        niña = GameObject.FindWithTag("Niña");
        animator = GameObject.FindWithTag("HabitacionRestante").GetComponent<Animator>();
        controles = GameObject.FindWithTag("Controles").GetComponent<Canvas>();
        sonidoEfecto = GetComponent<AudioSource>();



    }

    void OnTriggerEnter(Collider other) 
    {
        if(other.gameObject.CompareTag("Jugador")) 
        {
            cuadroNegro.SetActive(true); 
            niña.SetActive(false);  
            
            // The one-second delay leaves the black panel on screen while Activar swaps the player
            // for the camera.
            Invoke("Activar",1f);
            
        }
    }

    void Activar() 
    {
        controles.enabled = false;
        cuadroNegro.SetActive(false);
        luz.SetActive(true);
        camara.SetActive(true);
        jugador.SetActive(false);
        textoHojas.SetActive(false);
        animator.SetTrigger("activar");
        // Together, the two delays put the final panel about 18.1 seconds after Activar (10.9 +
        // 7.2).
        Invoke("ReproducirSonido",10.9f);
    }

    void ReproducirSonido() 
    {
        sonidoEfecto.Play();
        Invoke("ActivarCuadro", 7.2f);
    }

    void ActivarCuadro() 
    {
        cuadroGano.SetActive(true);
    }
}
