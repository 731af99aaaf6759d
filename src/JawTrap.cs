/*
 * Bites whatever tagged Player or DryBoy enters. It plays the sound if idle and sets ativo, and
 * from then on Update drives the bite and schedules destruction. For the player it also enables
 * killZone and reloads the scene after two seconds. For DryBoy it marks that enemy dead.
 */
using UnityEngine;
using System.Collections;

public class JawTrap : MonoBehaviour {
	
	
	public Transform spritePlayer;
	Animator animator;
	public bool ativo;
	public Boy player;
	public DryBoy dryBoy;
	public GameObject killZone;
	public AudioSource sound;
	
	
	void Start() {
		animator = spritePlayer.GetComponent<Animator> ();
		ativo = false;
	}
	
	void Update()
	{
		// ativo stays true, so these calls run every frame until the object is gone.
		if (ativo) {

			animator.SetBool ("bite", true);
			StartCoroutine(DestroyObject());
			Destroy(this.gameObject, 2f);
		} 

	}
	
	
	void OnTriggerEnter2D(Collider2D colisor)
	{

		
	
		if (colisor.gameObject.tag == "Player")
		{
			StartCoroutine(PlayerDead());
			
			if (sound.isPlaying == false) {
			sound.Play();
			}
			  
			ativo = true;
			killZone.SetActive(true);

		}

		if (colisor.gameObject.tag == "DryBoy")
		{
			ativo = true;

			if (sound.isPlaying == false) {
			sound.Play();
			}
			  
			dryBoy.dead = true; 
		
		}


	
	}

	IEnumerator PlayerDead() {
		
		yield return new WaitForSeconds(2f);	
		// Loading loadedLevel reloads the current scene's build index, which restarts the level.
		Application.LoadLevel(Application.loadedLevel);
		
	}

	IEnumerator DestroyObject() {
		
		// 1.8 seconds gives the bite time to play before the destroy trigger, just before the
		// object is removed at two seconds.
		yield return new WaitForSeconds(1.8f);	
		
		animator.SetTrigger ("destroy");

	}
}
