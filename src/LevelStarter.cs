/*
 * On the player's entry, plays the music if idle, activates gm, retargets the camera, and removes
 * this trigger.
 */
using UnityEngine;

public class LevelStarter : MonoBehaviour {

	public Camera2DFollow cam;
	public Transform novoTarget;
	public GameObject gm;
	public AudioSource music;

	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{

			if (!music.isPlaying) {
			music.Play();
			}
	
			gm.SetActive(true);

			cam.target = novoTarget;
			
			Destroy(this.gameObject, 0.1f);

		}
	}

}
