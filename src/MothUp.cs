/*
 * Moves a moth upward at velocidade and starts its entrou animation. It deactivates itself once
 * tempo reaches desativar, and enables deathZone if the player touches it.
 */
using UnityEngine;

public class MothUp : MonoBehaviour {

	public float velocidade;
	public GameObject deathZone;
	public Transform spriteMoth;
	Animator animator;
	public float tempo;
	public float desativar;

	void Start() {
		animator = spriteMoth.GetComponent<Animator> ();
		animator.SetTrigger ("entrou");
	}

	void Update () {

		transform.Translate (Vector3.up * velocidade * Time.deltaTime);

		tempo += Time.deltaTime;

		if (tempo >= desativar) {
			// Deactivating stops this Update, which pauses movement and timing without destroying
			// the object.
			this.gameObject.SetActive(false);
		}


	}

	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{

			deathZone.SetActive(true);
			
		}
	}

}
