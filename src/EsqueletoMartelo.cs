/*
 * Sets "attack" when the player enters the trigger. After the player leaves, a timer runs, and
 * once it reaches volta the attack is switched off and the timer resets to zero.
 */
using UnityEngine;

public class EsqueletoMartelo : MonoBehaviour {

	Animator animator;
	public Transform esqueletoanimado;

	public float tempo;
	public float volta;

	public bool começaTempo;

	// Use this for initialization
	void Start () {
		animator = esqueletoanimado.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {

		if (tempo >= volta) {
			animator.SetBool ("attack", false);
			começaTempo = false;
			tempo = 0;
		}

		if (começaTempo) {
			tempo += Time.deltaTime;
		}

	}

	void OnTriggerEnter2D (Collider2D other){

		if (other.gameObject.tag == "Player") {
			animator.SetBool ("attack", true);
		}
	}

	void OnTriggerExit2D(Collider2D other){

		if (other.gameObject.tag == "Player") {
			começaTempo = true;
		}
	}


}
