/*
 * Drives a scripted enemy whose esquerda and pula flags are set from outside, so it walks and
 * jumps on cue. It walks until tempo reaches para, and then its speed is set to zero. Each frame a
 * linecast to chaoVerificador on the "Piso" layer decides whether it is grounded.
 */
using UnityEngine;

public class Espantalho1 : MonoBehaviour {

	public bool pula;
	public bool esquerda;
	public bool direita;

	public float velocidade;
	public float forçaPulo;

	Animator anim;
	public Transform espantalhoAnimado;

	public Transform chaoVerificador;
	public bool estaNoChao;
	
	Rigidbody2D rigidbody2D;

	public float tempo;
	public float para;

	// Use this for initialization
	void Start () {

		anim = espantalhoAnimado.GetComponent<Animator> ();
		rigidbody2D = GetComponent<Rigidbody2D> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	// Sets the upward speed on each grounded frame. pula is cleared below once the body is
	// falling, so one cue gives one jump.
	if (pula && estaNoChao) {

			rigidbody2D.velocity = new Vector2 (rigidbody2D.velocity.x, forçaPulo);
			anim.SetBool("andar", false);

		} 

		if (esquerda) {
			
			transform.Translate (Vector2.left * velocidade * Time.deltaTime);
			tempo += Time.deltaTime;
			transform.localScale = new Vector2(1, 1);
		}
		

		if (direita) {
			
			transform.Translate (Vector2.right * velocidade * Time.deltaTime);
			tempo += Time.deltaTime;
			transform.localScale = new Vector2(-1, 1);
			anim.SetBool("andar", true);
		}

		if (rigidbody2D.velocity.y < -0.1) {

			pula = false;
		
				}

		// velocidade is not restored anywhere in this class, so it stays still after para seconds
		// of walking.
		if (tempo >= para) {
			velocidade = 0;
			tempo = 0;
		}

		estaNoChao = Physics2D.Linecast (transform.position, chaoVerificador.position, 1<<LayerMask.NameToLayer ("Piso"));

		anim.SetBool("chao", estaNoChao);

}
}
