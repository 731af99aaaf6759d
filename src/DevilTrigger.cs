using UnityEngine;

public class DevilTrigger : MonoBehaviour {

	public DevilGM gm;
	void OnTriggerEnter2D (Collider2D other){
		if (other.tag == "Player") {

			gm.começa = true;

			// Removed after half a second; gm keeps counting.
			Destroy (this.gameObject, 0.5f);
		}
	}
}
