using UnityEngine;
using UnityEngine.AI;

public class ControladorNavMeshAgent : MonoBehaviour
{
    [HideInInspector]
    private EstadoPatrulla estadoPatrulla;
    private EstadoPersecucion estadoPersecucion;

    [HideInInspector]
    public NavMeshAgent navMeshAgent; //Componente NavMeshAgent

    private void Awake()
    {
        //Obtengo componentes y scripts.
        estadoPatrulla = GetComponent<EstadoPatrulla>();
        estadoPersecucion = GetComponent<EstadoPersecucion>();
        navMeshAgent = GetComponent<NavMeshAgent>();
    }

    public void ActualizarDestino(Vector3 puntoDestino)
    {
        navMeshAgent.destination = puntoDestino; //Cambia el destino y lo reanuda.
        navMeshAgent.Resume();
    }

    /// <summary>
    /// True once the remaining path is within stoppingDistance plus 0.1 and no path is still being
    /// computed.
    /// </summary>
    public bool HemosLlegado()
    {
        // Comprobamos que la distancia restante de camino es menor que la distancia de parada y no estemos calculando el camino
        return (navMeshAgent.remainingDistance - 0.1f <= navMeshAgent.stoppingDistance) && !navMeshAgent.pathPending;
    }

    public void Detener()
    {
        // Turns off both state scripts, stops the chase light flicker and sets the main light back
        // to intensity 5.
        estadoPatrulla.enabled = false; //Desactiva scripts de estados, navmesh, detiene corrutinas e intensidad de luz.
        estadoPersecucion.StopCoroutine(estadoPersecucion.luzFallando);
        estadoPersecucion.luzPrincipal.intensity = 5;
        estadoPersecucion.enabled = false;

        navMeshAgent.Stop();
    }

    public void Reanudar()
    {
        // Only patrol is turned back on; the chase script stays disabled.
        estadoPatrulla.enabled = true; //Activa el script de patrulla.
    }
}
