/*
 * Resets the time scale to normal speed when this object starts.
 */
using UnityEngine;

public class ReanudarTiempo : MonoBehaviour {
	void Start () {
        Time.timeScale = 1f;
	}	
}
