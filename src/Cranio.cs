/*
 * When the player enters this trigger, sets the "destroy" trigger on cranio's animator and
 * destroys cranioDestroy 1.1 seconds later.
 */
using UnityEngine;

public class Cranio : MonoBehaviour {

	public Transform cranio;
	Animator anim;

	public GameObject cranioDestroy;

	// Use this for initialization
	void Start () {
		anim = cranio.GetComponent<Animator> ();
	}

	void OnTriggerEnter2D (Collider2D other){

		if (other.gameObject.tag == "Player") {
			anim.SetTrigger ("destroy");
			Destroy (cranioDestroy, 1.1f);

		}

	}
}
