using UnityEngine;

public class Espantalho3Trigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public Espantalho1 espantalho;

	public bool iniciaTempo;
	public float tempo;
	public float pula;
	
	// Update is called once per frame
	void Update () {
		// Checked before the timer grows, so a jump reached this frame is applied on the next one.
		if (tempo >= pula) {
			espantalho.pula = true;
			espantalho.direita = false;
			espantalho.esquerda = true;
		}
		
		if (iniciaTempo) {
			tempo += (Time.deltaTime);
		
	}}

	void OnTriggerEnter2D (Collider2D other){

		if (other.tag == "Player") {
			
			espantalho.direita = true;
		
			iniciaTempo = true;
		
			// After 2.5 seconds this component is gone, so pula must be under 2.5 for the jump to
			// ever be set.
			Destroy (this.gameObject, 2.5f);
		}
	}

}
