/*
 * Walks this object left or right at a fixed speed and flips direction each time the walking timer
 * reaches mudaDireção. Separately, tempo2 runs a bite cycle: at ataca seconds it stops and sets
 * "mordeu", and at paraAtk it resumes and the cycle restarts.
 */
using UnityEngine;

public class Bailarina : MonoBehaviour {

	public Transform bailarina;
	Animator anim;

	public bool direita;
	public bool esquerda;

	public float tempo;
	public float tempo2;
	float velocidade = 10;
	public float ataca;
	public float paraAtk;
	public float mudaDireção;

	// Use this for initialization
	void Start () {
		anim = bailarina.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		tempo2 += Time.deltaTime;

		// tempo only advances while moving, so the time spent stopped for the bite does not count
		// toward the next direction change.
		if (velocidade == 10) {
			tempo += Time.deltaTime;
		}

		if (tempo2 >= ataca) {
			anim.SetBool("mordeu", true);
			velocidade = 0;
		}

		if (tempo2 >= paraAtk) {
			anim.SetBool("mordeu", false);
			velocidade = 10;
			tempo2 = 0;
		}

		if (esquerda) {
			transform.Translate (Vector2.left * velocidade * Time.deltaTime);
		}

		if (direita) {
			transform.Translate (Vector2.right * velocidade * Time.deltaTime);
		}

		if (tempo >= mudaDireção) {
			if (!direita) {
				direita = true;
				esquerda = false;
				tempo = 0;
			} else {
				esquerda = true;
				direita = false;
				tempo = 0;
			}
		}


	}
}
