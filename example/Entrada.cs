using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Parte del motor: corre los frames y entrega la entrada como la traeria Unity (clics, triggers, choques,
/// el joystick).
/// </summary>
public static class Entrada
{
    public const float Frame = 1f / 64; //Exacto en float: los tiempos de Invoke caen justo en un frame.

    public static void Esperar(float segundos)
    {
        for (float t = 0; t < segundos - Frame / 2; t += Frame)
        {
            Engine.RunFrame(Frame);
        }
    }

    //Carga una escena como al iniciar el juego: se construye al final del frame y despierta en el siguiente.
    public static void Cargar(string escena)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(escena);
        Esperar(2 * Frame);
    }

    public static void Clic(GameObject objeto)
    {
        objeto.SendMessage("OnMouseDown");
    }

    //El jugador entra o sale de un trigger: solo cuenta mientras ese collider esta activado.
    public static void Entrar(Collider trigger)
    {
        Avisar(trigger, "OnTriggerEnter");
    }

    public static void Salir(Collider trigger)
    {
        Avisar(trigger, "OnTriggerExit");
    }

    static void Avisar(Collider trigger, string mensaje)
    {
        if (trigger.enabled)
        {
            trigger.gameObject.SendMessage(mensaje, GameObject.FindWithTag("Jugador").GetComponent<Collider>());
        }
    }

    public static void Chocar(GameObject niña)
    {
        niña.SendMessage("OnCollisionEnter", new Collision(GameObject.FindWithTag("Jugador")));
    }

    public static void Caminar(Vector3 destino)
    {
        Object.FindObjectOfType<Joystick>().tocando = true;
        GameObject.FindWithTag("Jugador").transform.position = destino;
    }

    public static void Soltar()
    {
        Object.FindObjectOfType<Joystick>().tocando = false;
    }
}
