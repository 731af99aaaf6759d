using UnityEngine;

public class Espantalho2Trigger : MonoBehaviour {

	public Transform espantalho;
	private Animator anim;
	public bool iniciaTempo;
	public float tempo;
	public float para;
	public Espantalho2 esp;


	// Use this for initialization
	void Start () {
		anim = espantalho.GetComponent <Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		//counter
		if (iniciaTempo) {
			tempo += (Time.deltaTime);
		}
		// Also tested while the timer is idle, so with para at zero or below the scarecrow is
		// stopped on every frame.
		if (tempo >= para) {
			anim.SetBool ("corre", false);
			esp.esquerda = false;
		}
	
	}

	void OnTriggerEnter2D (Collider2D other){
		if (other.tag == "Player") {
		
			anim.SetBool ("corre", true);
			esp.esquerda = true;
			// Destroyed after one second, so the timer normally never reaches para unless para is
			// under a second.
			Destroy (this.gameObject, 1f);
			iniciaTempo = true;

		}
	}

}
