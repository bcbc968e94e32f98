using UnityEngine;

public class ColisionadorSalir : MonoBehaviour {

    //Obtiene scripts.
    private EstadoPersecucion estadoPersecucion;
    
    //Obtiene componentes.
    private Transform niña;
    public Collider colliderEnter;
    public Collider colliderExit;
    

    void Awake ()
    {
        //Obtiene scripts.
        estadoPersecucion = FindObjectOfType<EstadoPersecucion>();

        //Obtiene componentes y scripts.
        niña = GameObject.FindWithTag("Niña").GetComponent<Transform>();
        
    }

	void Start ()
    {
        //Activa un collider desactivando el otro.
        colliderEnter.enabled = true;
        colliderExit.enabled = false;
    }
	
	void Update ()
    {
        // Follows the girl every frame so the trigger stays on her.
        transform.position = niña.transform.position; //Asigna la posicion de la niña al collider cada frame.
    }

    /// <summary>
    /// Only the player leaving counts. It turns the enter collider back on and this one off, so
    /// each exit is reported once to EstadoPersecucion.
    /// </summary>
    void OnTriggerExit (Collider other)
    {
        if (other.gameObject.CompareTag("Jugador")) //Si el jugador lo atraviesa comprueba que paso.
        {
            Debug.Log("Deja de colisionar");

            //Activa el collider de entrada, desactiva el de salida y avisa a EstadoPersecucion que dejo de colisionar.
            colliderEnter.enabled = true;
            colliderExit.enabled = false;
            estadoPersecucion.ColisionExit();
        }
    }
}
