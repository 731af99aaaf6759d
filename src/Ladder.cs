/*
 * Flags ladder contact for the Boy and Feddy by object name. Entering sets onLadder, and for Feddy
 * also stops walking right and jumping.
 */
using UnityEngine;

public class Ladder : MonoBehaviour {

	private Boy boy;
	private Feddy feddy;
	
	void Start() {

		boy = FindObjectOfType<Boy>();
		feddy = FindObjectOfType<Feddy>();

	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if (other.name == "Boy") {
			boy.onLadder = true;
		}
		if (other.name == "Feddy") {
			feddy.onLadder = true;
			feddy.direita = false;
			feddy.jump = false;
		}
	}
	
	/// <summary>
	/// Only the Boy is cleared on exit. Feddy leaves the ladder through triggers such as
	/// FeddyDireita.
	/// </summary>
	void OnTriggerExit2D(Collider2D other) {
		if (other.name == "Boy") {
			boy.onLadder = false;
		}
	}
}
