/*
 * Starts the crab boss fight on the player's touch. It plays the music if idle, sets the boss
 * moving right, points the camera at novoTarget, starts targetNovo moving up, and then removes
 * this trigger.
 */
using UnityEngine;

public class IniciaBoss2 : MonoBehaviour {

	public Camera2DFollow cam;
	public Transform novoTarget;
	
	public NovoTarget targetNovo;
	public AudioSource music;

	public CrabBoss boss;
	
	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{

			if (music.isPlaying == false) {
			music.Play();
			}

				boss.direita = true;			
				cam.target = novoTarget;
				targetNovo.ativou = true;
				Destroy(this.gameObject, 0.1f);
			
		}
	}
}
