/*
 * Patrols on a tempo loop: it walks right from andaDireita to para1 and left from andaEsquerda to
 * para2, then tempo restarts. While attack is set, tempo stops advancing, speed is 0 and tempo2
 * counts up. At saiDoAtk attack clears, tempo2 resets and walking resumes at 5 units per second.
 */
using UnityEngine;

public class Wheelman : MonoBehaviour {

	public Transform wheel;
//Animação
	private Animator anim;

	//movimento
	public bool direita, esquerda, attack;
	
	public float tempo;
	public float tempo2;
	public float andaDireita;
	public float para1;
	public float andaEsquerda;
	public float para2;
	private float velocidade;

	public float saiDoAtk;
	
	// Use this for initialization
	void Start () {
		anim = wheel.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {

	if (tempo >= andaDireita) {
		direita = true;
	}
	if (tempo >= para1) {
		direita = false;
	}
	if (tempo >= andaEsquerda) {
		esquerda = true;
	}
	if (tempo >= para2) {
		esquerda = false;
		tempo = 0;
	}
	//movimento
	if (direita) {
			// velocidade is set only at the end of Update, so movement uses the previous frame's
			// speed, which is 0 on the first frame.
			transform.Translate (Vector2.right * velocidade * Time.deltaTime);
			transform.localScale = new Vector2 (-1, 1);

			anim.SetBool ("walk", true);
		}
		if (!direita && !esquerda) {
			velocidade = 0;
			
			anim.SetBool ("walk", false);
		}
		if (esquerda) {

			transform.Translate (Vector2.left * velocidade * Time.deltaTime);
			transform.localScale = new Vector2 (1, 1);

			anim.SetBool ("walk", true);
		}
	
		if (attack) {

				anim.SetBool("attack", true);
				velocidade = 0;

				tempo2 += Time.deltaTime;

		}
		if (!attack) {

				tempo += Time.deltaTime;
				anim.SetBool("attack", false);
				velocidade = 5;

				tempo2 = 0;
		}

		if (tempo2 >= saiDoAtk) {
			attack = false;
		}
	}

}
