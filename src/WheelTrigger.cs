/*
 * Each Player contact sets wheelman.attack, and the trigger stays in place, so it can fire again.
 */
using UnityEngine;

public class WheelTrigger : MonoBehaviour {

	public Wheelman wheelman;

	void OnTriggerEnter2D (Collider2D other){
		if (other.gameObject.tag == "Player") {
			
			 wheelman.attack = true;
		}
	}
	
}
