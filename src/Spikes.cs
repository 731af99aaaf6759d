/*
 * Kills the Boy on contact: sets its dead flag and reloads the current scene two seconds later.
 */
using UnityEngine;
using System.Collections;

public class Spikes : MonoBehaviour {

	private Boy player;

	void Start() {
	
		player = FindObjectOfType<Boy>();
	
	}

	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{
			StartCoroutine(PlayerDead());
			player.dead = true;
		}
	}


IEnumerator PlayerDead() {

	yield return new WaitForSeconds(2f);	
	// Loading loadedLevel restarts the current scene's build index.
	Application.LoadLevel (Application.loadedLevel);

}
}
