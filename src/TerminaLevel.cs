/*
 * Points the camera at novoTarget when the player enters, then removes this trigger.
 */
using UnityEngine;

public class TerminaLevel : MonoBehaviour {

	public Camera2DFollow cam;
	public Transform novoTarget;

	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{	

			cam.target = novoTarget;
			
			Destroy(this.gameObject, 0.1f);
		}
	}
}
