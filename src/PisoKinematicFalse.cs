/*
 * Makes this floor's Rigidbody2D kinematic when the player collides, so physics stops moving it.
 */
using UnityEngine;

public class PisoKinematicFalse : MonoBehaviour {
		

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "Player"){
		gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
		}
	}
}
