using UnityEngine;

public class TerminaBoss : MonoBehaviour {

	public Camera2DFollow cam;
	public Transform novoTarget;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D (Collider2D colisor){

		if (colisor.gameObject.tag == "Player") {
			cam.target = novoTarget;
			// The short delay lets the camera retarget before this trigger object is removed.
			Destroy (this.gameObject, 0.1f);
		}

	}
}
