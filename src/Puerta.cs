/*
 * Clicking the door fires the animator's activar trigger once the diary has been taken; otherwise
 * it shows a message and hides it four seconds later.
 */
using UnityEngine;

public class Puerta : MonoBehaviour
{
    private Animator animator;
    public GameObject textoUltimaPuerta;

    void Awake()
    {
        animator = GetComponent<Animator>();
    }

    void OnMouseDown() 
    {
        if(EstadoJuego.diarioAgarrado) 
        {
            animator.SetTrigger("activar");
        }
        else 
        {
            textoUltimaPuerta.SetActive(true);
            Invoke("Desactivar",4);
        }
    }

    void Desactivar() 
    {
        textoUltimaPuerta.SetActive(false);
    }
}
