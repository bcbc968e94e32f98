/*
 * Each frame while mirarNiña is set, disables the first-person controller and eases this object's
 * facing toward the assigned niña transform.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class MirarNiña : MonoBehaviour {
    FirstPersonController controlador;
    [HideInInspector]
    public Transform niña;

    public float velocidad;
    public bool mirarNiña;

	// Use this for initialization
	void Awake () {
        controlador = FindObjectOfType<FirstPersonController>();
	}
	
	// Update is called once per frame
	void Update () {
        Mirar();
	}

    void Mirar() {
        if (mirarNiña) {
            // The controller is switched off so player input no longer moves the view during the
            // turn; nothing here turns it back on.
            if (controlador.isActiveAndEnabled) {
                controlador.enabled = false;
            }
            Vector3 mirarNiñaCamara = new Vector3(niña.position.x, transform.position.y, niña.position.z);

            Quaternion rotacion = Quaternion.LookRotation(mirarNiñaCamara - transform.position);

            transform.rotation = Quaternion.Slerp(transform.rotation, rotacion, Time.deltaTime * velocidad);
        }
    }
}
