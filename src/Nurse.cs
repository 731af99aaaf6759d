/*
 * Patrols the nurse on a loop of tempo. From andaDireita it walks right at 5 units per second with
 * its scale flipped, at para1 it stops, from andaEsquerda it walks left, and at para2 it stops and
 * the loop restarts. TriggerNurse sets attack, which halts the patrol, plays the attack animation
 * and counts tempo2. At facasCaem the knives animator gets "fall", and at morre dead is set, which
 * stops the heart animator and plays "dead".
 */
using UnityEngine;

public class Nurse : MonoBehaviour {

	public Transform enfermeira;
	
	public Transform coração;
	
	public Transform facas;
	
	private Animator anim;
	private Animator anim2;
	private Animator anim3;

	//movimento
	private float velocidade;
	public bool direita, esquerda, attack;
	
	public bool dead;
	
	public float tempo;
	public float andaDireita;
	public float para1;
	public float andaEsquerda;
	public float para2;
	
	public float tempo2;
	public float morre;
	
	public float facasCaem;
	// Use this for initialization
	void Start () {
		anim = enfermeira.GetComponent<Animator>();
		
		anim2 = coração.GetComponent<Animator>();

		anim3 = facas.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		tempo += Time.deltaTime;
		if (tempo >= andaDireita) {
			direita = true;
		}
		if (tempo2 >= morre) {
			dead = true;
		}
		if (tempo2 >= facasCaem) {
			
			anim3.SetTrigger ("fall");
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
			velocidade = 5;
			
			transform.Translate (Vector2.right * velocidade * Time.deltaTime);
			transform.localScale = new Vector2 (-1, 1);
			
			anim.SetBool ("walk", true);
		}
		if (!direita && !esquerda) {
			velocidade = 0;
			
			anim.SetBool ("walk", false);
		}
		if (esquerda) {
			velocidade = 5;
			
			transform.Translate (Vector2.left * velocidade * Time.deltaTime);
			transform.localScale = new Vector2 (1, 1);

			anim.SetBool ("walk", true);
		}
		if (attack) {

			// Zeroing tempo on each attacking frame keeps the patrol thresholds from being reached
			// while attack stays set.
			tempo = 0;
			velocidade = 0;
			esquerda = false;
			direita = false;
			anim.SetTrigger ("attack");

			tempo2 += Time.deltaTime;
		}

		if (dead) {
			anim2.SetTrigger ("para");
			tempo2 = 0;
			
			velocidade = 0;
			esquerda = false;
			direita = false;
			
			anim.SetTrigger ("dead");
		}
	}
}
