/*
 * Holds a platform kinematic until the player touches it, then after duraçãoCair seconds makes it
 * dynamic so it falls.
 */
using UnityEngine;

public class PlataformaCai : MonoBehaviour {

	public float tempo;
	public float duraçãoCair;
	private bool cair;

	void Start() {
		gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
	}

	void Update() {

		// This check runs before the increment, so the release comes one frame after tempo crosses
		// duraçãoCair.
		if (tempo >= duraçãoCair) {
			gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		}

		if (cair) {
			tempo += Time.deltaTime;
		}
	}

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "Player"){
			cair = true;
		}
	}

}
