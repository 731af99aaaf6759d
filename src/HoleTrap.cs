/*
 * Plays the trap sprite's fall animation when the player enters, and destroys this trigger one
 * second later.
 */
using UnityEngine;

public class HoleTrap : MonoBehaviour {


	public Transform spriteTrap;
	Animator animator;

	void Start() {
		animator = spriteTrap.GetComponent<Animator> ();
	}

	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{

			animator.SetBool ("fall", true);
			Destroy(this.gameObject, 1f);
		}
	}
}
