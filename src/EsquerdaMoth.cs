/*
 * Turns the referenced moth leftward when something tagged Demon Moth enters this trigger.
 */
using UnityEngine;

public class EsquerdaMoth : MonoBehaviour {

	public DemonMoth demonMoth;

	void OnTriggerEnter2D(Collider2D collisor) {

		if (collisor.tag == "Demon Moth") {
			demonMoth.right = false;
			demonMoth.left = true;
		}
	}
}
