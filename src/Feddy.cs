/*
 * Drives a character from flags set by trigger scripts. The flags make it walk left or right,
 * climb ladders with gravity off, and jump when grounded. Each frame it copies that state into the
 * sprite's Animator and refreshes the grounded check by a linecast to chaoVerificador against the
 * Piso layer.
 */
using UnityEngine;

public class Feddy : MonoBehaviour {

	public float velocidade;
	private bool estaNoChao;
	public Transform chaoVerificador;
	public Transform spritePlayer;
	private Animator animator;
	private Rigidbody2D rigidbody2D;
	public float upForce;
	public bool isFalling;
	public bool onLadder;
	private float gravityStore;
	public bool esquerda;
	public bool direita;
	public bool cima;
	public bool baixo;
	public bool jump;
	public bool andando;
  public bool fadeOut;

	
	void Start() {
		animator = spritePlayer.GetComponent<Animator> ();
		rigidbody2D = GetComponent<Rigidbody2D>();
		// Stored so that leaving a ladder can restore the original gravity.
		gravityStore = rigidbody2D.gravityScale;
	}
	
	void Update () {
    if (fadeOut) {
      animator.SetTrigger("fadeOut");
    }
		if (andando) {
			animator.SetBool("andando", true);
		}else{
			animator.SetBool("andando", false);
		}
		if (esquerda) {
			transform.Translate (Vector2.left * velocidade * Time.deltaTime);
			// The sign of the x scale flips the sprite, and 2 keeps it at double size.
			transform.localScale = new Vector2 (2f,2f);
		}
		if (direita) {
			transform.Translate (Vector2.right * velocidade * Time.deltaTime);
			
			transform.localScale = new Vector2 (-2f, 2f);
		}

		// andando is recomputed after the Animator already read it above, so the animation
		// reflects the previous frame's movement.
		if (direita || esquerda) {
			andando = true;
		}else{
			andando = false;
		}

		if (baixo && onLadder) {
			transform.Translate(Vector3.down * velocidade * Time.deltaTime);
			animator.SetBool("subindo", true);			
		}else{
			animator.SetBool("subindo", false);
		}

		// Falling clears jump. The launch below repeats while Feddy is grounded and jump is set,
		// and ends once Feddy starts to fall.
		if (rigidbody2D.velocity.y < -0.1)
		{
			isFalling = true;		
			animator.SetBool("isFalling", true);
			animator.SetBool("jump", false);
			jump = false;
		}
		else
		{
			isFalling = false;			
			animator.SetBool("isFalling", false);
		}		
		// On a ladder Feddy rises 3 units per second with gravity off. baixo adds a downward move
		// at velocidade, so with velocidade 3 the two cancel.
		if (onLadder) {
			rigidbody2D.gravityScale = 0f;
			animator.SetBool("onLadder", true);
			transform.Translate(Vector3.up * 3f * Time.deltaTime);
			animator.SetBool("subindo", true);			
		}else{
			animator.SetBool("subindo", false);
		}
		if (onLadder == false) {
			rigidbody2D.gravityScale = gravityStore;
			animator.SetBool("onLadder", false);
		}

    // estaNoChao here still holds the previous frame's linecast, because it is refreshed below.
    if (estaNoChao && jump) 
		{
      rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, upForce);
      animator.SetBool("jump", true);
		}


    // Hits only if a collider on the Piso layer lies between the body and chaoVerificador. The
    // shift builds that one-layer mask.
    estaNoChao = Physics2D.Linecast(transform.position, chaoVerificador.position, 1 << LayerMask.NameToLayer("Piso"));

    animator.SetBool("chao", estaNoChao);

	}


}
