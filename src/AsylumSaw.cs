/*
 * Kills whatever touches it: a Player-tagged collider marks the scene's Boy dead and reloads the
 * current level after two seconds, and a DevilBoy-tagged collider has its DevilBoy marked dead.
 */
using UnityEngine;
using System.Collections;

public class AsylumSaw : MonoBehaviour {
	private Boy player;


	// Use this for initialization
	void Start () {
		player = FindObjectOfType<Boy> ();
	}
	

	void OnTriggerEnter2D (Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{
			StartCoroutine(PlayerDead());
			player.dead = true;
		}
		if (colisor.gameObject.tag == "DevilBoy")
		{
			colisor.GetComponent<DevilBoy>().dead = true;
		}
	}
	private IEnumerator PlayerDead()
	{
		yield return new WaitForSeconds (2f);
		Application.LoadLevel (Application.loadedLevel);
	}
}
