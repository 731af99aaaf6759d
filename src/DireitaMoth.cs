/*
 * Turns the referenced moth rightward when something tagged Demon Moth enters this trigger.
 */
using UnityEngine;

public class DireitaMoth : MonoBehaviour {

	public DemonMoth demonMoth;

	void OnTriggerEnter2D(Collider2D collisor) {

		if (collisor.tag == "Demon Moth") {
			demonMoth.right = true;
			demonMoth.left = false;
		}
	}
}
