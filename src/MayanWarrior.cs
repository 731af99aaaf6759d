/*
 * Makes an enemy hop back and forth. Every tempoPula seconds it sets pulo, and a grounded enemy
 * then jumps with upForce, horizontal speed 18 and a sound. Landing while pulo is clear zeroes its
 * speed, so it moves only during jumps. Triggers named DireitaMaya and EsquerdaMaya set its
 * direction.
 */
using UnityEngine;

public class MayanWarrior : MonoBehaviour {

	private float velocidade;
	private bool estaNoChao;
	public Transform chaoVerificador;
	public Transform spritePlayer;
	private Animator animator;
	private Rigidbody2D rigidbody2D;
	public float upForce;
	public bool direita;
	public bool esquerda;
	public bool pulo;
	public float tempo;
	public float tempoPula;
	public AudioSource sfx;

	void Start() {
		animator = spritePlayer.GetComponent<Animator> ();
		rigidbody2D = GetComponent<Rigidbody2D>();

	}

	void Update () {

		tempo += Time.deltaTime;

		// With tempoPula 2, a jump is requested every two seconds, but it fires only when
		// grounded.
		if (tempo >= tempoPula) {
			pulo = true;
			tempo = 0;
		}

		if (esquerda) {
			transform.Translate (Vector2.left * velocidade * Time.deltaTime);
			
			// The sign of the x scale flips the sprite: 1 faces left and -1 faces right.
			transform.localScale = new Vector2 (1f, 1f);
		}
		if (direita) {
			transform.Translate (Vector2.right * velocidade * Time.deltaTime);
			
			transform.localScale = new Vector2 (-1f, 1f);
		}

		// Hits only if a collider on the Piso layer lies between the body and chaoVerificador.
		estaNoChao = Physics2D.Linecast(transform.position, chaoVerificador.position, 1 << LayerMask.NameToLayer("Piso"));


	
		// pulo is cleared only when the vertical velocity drops below -0.01, so this can repeat on
		// grounded frames just after the launch.
		if (pulo && estaNoChao) {
			sfx.Play();
			velocidade = 18;
			rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, upForce);
			animator.SetBool("jump", true);
		}

		if (!pulo && estaNoChao) {
			animator.SetBool("jump", false);
			velocidade = 0;
		}	

		if (rigidbody2D.velocity.y < -0.01) {
			pulo = false;
		}
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == "DireitaMaya") {
			direita = true;
			esquerda = false;
			// Zeroing the speed stops horizontal drift until the next jump sets it to 18.
			velocidade = 0;
		}
		if (other.gameObject.name == "EsquerdaMaya") {
			esquerda = true;
			direita = false;
			velocidade = 0;
		}
	}

}
