/*
 * Moves the patient back and forth between trigger markers named "Direita Patient 1" and "Esquerda
 * Patient 1" at 20 units per second, and every ataca seconds it stops to attack. tempo resets to 0
 * when the attack starts and ataque clears at corre, so corre has to be below ataca for the
 * patient to move again; otherwise tempo resets before reaching corre.
 */
using UnityEngine;

public class Patient1 : MonoBehaviour {

	public Transform paciente;

	public bool esquerda, direita, ataque;
	private float velocidade;

	private Animator anim;
	
	public float tempo;
	public float ataca;
	public float corre;

	// Use this for initialization
	void Start () {
		anim = paciente.GetComponent<Animator>();

	}
	
	// Update is called once per frame
	void Update () {
		tempo += Time.deltaTime;

		if (tempo >= ataca) {
			ataque = true;
			tempo = 0;
		}
		if (tempo >= corre) {
			ataque = false;
		}
		if (esquerda) {
			transform.Translate (Vector2.left * velocidade * Time.deltaTime);
			transform.localScale = new Vector2 (-1, 1);
			anim.SetBool ("attack", false);
		}
		if (direita) {
			transform.Translate (Vector2.right * velocidade * Time.deltaTime);
			transform.localScale = new Vector2 (1, 1);
			anim.SetBool ("attack", false);
			}
		if (ataque) {
			velocidade = 0;
			anim.SetBool ("attack",true);
		

				} if (!ataque) {
						velocidade = 20;	
	
			}
		}
		
		void OnTriggerEnter2D (Collider2D other)
	{
		if (other.name == "Direita Patient 1") {
			direita = true;
			esquerda = false;
					}
		if (other.name == "Esquerda Patient 1") {
			direita = false;
			esquerda = true;
		}
		
		
		
	}
}
