/*
 * On Player contact, starts the nurse's attack and destroys this trigger half a second later.
 */
using UnityEngine;

public class TriggerNurse : MonoBehaviour {

	public Nurse enfermeira;
	void OnTriggerEnter2D (Collider2D other){
		if (other.gameObject.tag == "Player") {
			
			enfermeira.attack = true;
			Destroy (this.gameObject, 0.5f);
		}
	}
}
