/*
 * On the player's entry, plays the music if it is not already playing, activates objectActive, and
 * removes this trigger shortly after.
 */
using UnityEngine;

public class ObjectActivator : MonoBehaviour {

	public GameObject objectActive;

	public AudioSource music;
	
	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{

			if (music.isPlaying == false) {
			music.Play();
			}

			objectActive.SetActive(true);
			
			Destroy(this.gameObject, 0.1f);

			
		}
	}
}
