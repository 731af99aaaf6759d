/*
 * Parents the player to this platform while they touch, so the player is carried by its movement
 * and rotation, and unparents on exit.
 */
using UnityEngine;

public class PlataformaRotatoria : MonoBehaviour {


	void OnCollisionStay2D(Collision2D colisor) {
		if (colisor.gameObject.tag == "Player")
		{
			colisor.gameObject.transform.parent = transform;
		}
		
		
	}	
	
	void OnCollisionExit2D(Collision2D colisor) {
		if (colisor.gameObject.tag == "Player")
		{
			colisor.gameObject.transform.parent = null;
		}
	}
}
