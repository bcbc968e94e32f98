/*
 * Moves this object to whichever waypoint lies farthest from its current position, logging each
 * new farthest candidate.
 */
using UnityEngine;

public class RecolocarNiña : MonoBehaviour {
    public Transform[] wayPoints;
    private Vector3 wayPointRecolocar;
    private float distanciaTemporal;
    private float distancia;

    void Awake() {      
    }

    public void Recolocar() {
        distanciaTemporal = 0.0f;
        distancia = 0.0f;

        foreach (Transform wayPoint in wayPoints) {
            distanciaTemporal = Vector3.Distance(transform.position, wayPoint.transform.position);

            // Ties keep the earlier waypoint; if none is farther than zero, the object moves to
            // the previous target, or the origin on a first call.
            if (distanciaTemporal > distancia) {
                distancia = distanciaTemporal;
                wayPointRecolocar = wayPoint.position;
                Debug.Log("El waypoint mas alejado es: " + wayPoint.name);
                Debug.Log("Posicion: " + wayPoint.position);
            }
        }
        Debug.Log("Recolocando");
        transform.position = wayPointRecolocar;

    }

}
