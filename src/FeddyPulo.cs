/*
 * Sets Feddy's jump flag when the object named Feddy enters, then removes this trigger.
 */
using UnityEngine;

public class FeddyPulo : MonoBehaviour {

	public Feddy feddy;
	
	
	void OnTriggerEnter2D(Collider2D other) {
		if (other.name == "Feddy") {
			feddy.jump = true;
		Destroy(this.gameObject, 0.1f);
		}
	}
	
}
