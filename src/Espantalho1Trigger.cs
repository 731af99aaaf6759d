/*
 * When the player enters this trigger, starts the linked Espantalho1 walking left and jumping.
 */
using UnityEngine;

public class Espantalho1Trigger : MonoBehaviour {

	public Espantalho1 espantalho;

	void OnTriggerEnter2D (Collider2D other){
		if (other.gameObject.tag == "Player") {
			espantalho.esquerda = true;
			espantalho.pula = true;
		
		}


	}


}
