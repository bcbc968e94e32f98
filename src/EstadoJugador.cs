using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class EstadoJugador : MonoBehaviour
{
    //Estado si murio y estadoPersecucion.
    public bool muerto;
    public EstadoPersecucion estadoPersecucion;

    //Animator Caminando
    private Animator animatorCaminando;

    //Joystic
    private Joystick joystick;

    void Awake()
    {
        //Obtiene scripts y componentes.
        estadoPersecucion = GameObject.FindWithTag("Niña").GetComponent<EstadoPersecucion>();
        animatorCaminando = GetComponentInChildren<Animator>();

        joystick = FindObjectOfType<Joystick>();
    }

    void Start()
    {   }

    public bool Persiguiendo()
    {
        return estadoPersecucion.persiguiendo;
    }

    public bool AlgunViolinSonando()
    {
        return estadoPersecucion.violinSonando;
    }

    void Update()
    {
        // The walk animation plays at normal speed, at 1.5x during a chase, and stops when the
        // joystick is idle or the player is dead.
        if (joystick.tocando && muerto == false) //Si el joystic se esta utilizando y no estoi muerto animo a caminar.
        {
            if (!estadoPersecucion.persiguiendo)
            {
                animatorCaminando.speed = 1f;
            }
            else
            {
                animatorCaminando.speed = 1.5f;
            }
        }
        else
        {
            animatorCaminando.speed = 0f;
        }
    }
}
