using UnityEngine;

/// <summary>
/// The player: walks on the "Horizontal" axis, jumps from the ground with "Jump" and climbs a ladder
/// with "Vertical". No input moves him in a cutscene or once dead.
/// </summary>
public class Boy : MonoBehaviour {

	public float velocidade = 15;
	private bool estaNoChao;
	public Transform chaoVerificador;
	public Transform spritePlayer;
	private Animator animator;
	private Rigidbody2D rigidbody2D;
	public float upForce = 17;
	public bool onLadder;
	private float gravityStore;
	public bool onCutscene;
	public bool dead;

	void Start() {
		animator = spritePlayer.GetComponent<Animator> ();
		rigidbody2D = GetComponent<Rigidbody2D>();
		gravityStore = rigidbody2D.gravityScale;
	}

	void Update () {
		float horizontal = Input.GetAxisRaw ("Horizontal");
		float vertical = Input.GetAxisRaw ("Vertical");
		bool pulo = Input.GetButtonDown ("Jump");

		if (onCutscene || dead) {
			horizontal = 0;
			vertical = 0;
			pulo = false;
		}

		if (dead) {
			animator.SetTrigger("dead");
		}

		if (horizontal < 0) {
			transform.Translate (Vector2.left * velocidade * Time.deltaTime);
			transform.localScale = new Vector2 (-1f, 1f);
		}
		if (horizontal > 0) {
			transform.Translate (Vector2.right * velocidade * Time.deltaTime);
			transform.localScale = new Vector2 (1f, 1f);
		}
		animator.SetBool("andando", horizontal != 0);

		// Ground is any collider on the "Piso" layer between the body and the checker point.
		estaNoChao = Physics2D.Linecast(transform.position, chaoVerificador.position, 1 << LayerMask.NameToLayer("Piso"));
		animator.SetBool("chao", estaNoChao);

		if (estaNoChao && pulo) {
			rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, upForce);
		}

		// On a ladder gravity is off and the vertical axis climbs at velocidade.
		if (onLadder) {
			rigidbody2D.gravityScale = 0f;
			rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, vertical * velocidade);
		}else{
			rigidbody2D.gravityScale = gravityStore;
		}
		animator.SetBool("onLadder", onLadder);
	}
}
