/*
 * Enables killZone when something tagged Player enters this trigger.
 */
using UnityEngine;

public class KillZoneActivator : MonoBehaviour {

	public GameObject killZone;
	
	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{
			killZone.SetActive(true);
		}
	}
}
