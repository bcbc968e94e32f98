/*
 * Acts as a state machine over the patrol and chase components on the same object: Awake looks
 * them up and Start activates patrol.
 */
using UnityEngine;

public class MaquinaDeEstados : MonoBehaviour {
    [HideInInspector]
    public EstadoPatrulla estadoPatrulla;
    [HideInInspector]
    public EstadoPersecucion estadoPersecucion;

    private MonoBehaviour estadoInicial, estadoActual;

	// Use this for initialization
	private void Awake () {
        estadoPatrulla = GetComponent<EstadoPatrulla>();
        estadoPersecucion = GetComponent<EstadoPersecucion>();

        estadoInicial = estadoPatrulla;
	}

    private void Start () {
        ActivarEstado(estadoInicial);
    }

    public void ActivarEstado (MonoBehaviour nuevoEstado) {
        // On the first call, made from Start, no state is current yet, so nothing is disabled.
        if (estadoActual != null) {
            estadoActual.enabled = false;
        }

        estadoActual = nuevoEstado;
        estadoActual.enabled = true;
    }
}
