/*
 * Each frame while mirarJugador is set, eases this object's facing toward the object tagged
 * Jugador.
 */
using UnityEngine;

public class MirarJugador : MonoBehaviour {
    Transform jugador;
    public bool mirarJugador;

    public float velocidad;

	void Awake () {
        jugador = GameObject.FindWithTag("Jugador").GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
        Mirar();
	}

    void Mirar() {
        if (mirarJugador) {
            // Using this object's own height keeps the rotation flat, so it turns left or right
            // without tilting.
            Vector3 mirarAlJugador = new Vector3(jugador.position.x, transform.position.y, jugador.position.z);

            Quaternion rotacion = Quaternion.LookRotation(mirarAlJugador - transform.position);

            transform.rotation = Quaternion.Slerp(transform.rotation, rotacion, Time.deltaTime * velocidad);
        }
        
    }
}
