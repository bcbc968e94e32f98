using UnityEngine;

public class Sonidos : MonoBehaviour {

    public AudioSource grito;
    public AudioSource efectoPrincipio;
    public AudioSource efectoNota;
    public AudioSource efectoPerder;
    public AudioSource efectoPersecucion;
    public AudioSource efectoViolin;


    /// <summary>
    /// Static, so one flag is shared by every instance and outlives scene loads.
    /// </summary>
    public static bool violinSonando;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
