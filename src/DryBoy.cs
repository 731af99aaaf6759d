/*
 * Moves an enemy left while esquerda is set and plays its attack animation. When dead is set, it
 * stops, plays its death animation, and is destroyed 0.7 seconds later.
 */
using UnityEngine;

public class DryBoy : MonoBehaviour {

	public Transform spritePlayer;
	Animator animator;
	public bool esquerda;
	public float velocidade = 15;
	public bool dead;
	
	void Start() {
		animator = spritePlayer.GetComponent<Animator> ();
	}
	
	void Update () {


		if (esquerda) {
			transform.Translate (Vector2.left * velocidade * Time.deltaTime);
			animator.SetBool("attack", true);

		}
		
		if (dead) {
			// dead stays true, so these lines repeat every frame until the object is destroyed.
			velocidade = 0;
			Destroy(this.gameObject, 0.7f);
			animator.SetTrigger("death");
		}
	}
}
