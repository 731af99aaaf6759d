/*
 * When the object named Feddy enters, sets it walking right and off the ladder, then removes this
 * trigger after three seconds.
 */
using UnityEngine;

public class FeddyDireita : MonoBehaviour {

	private Feddy feddy;
	
	void Start() {
	
	feddy = FindObjectOfType<Feddy>();
	
	}
	
	void OnTriggerEnter2D(Collider2D other) {
	if (other.name == "Feddy") {
	feddy.direita = true;
	feddy.onLadder = false;
	Destroy(this.gameObject, 3f);
	}
	}
	
}
