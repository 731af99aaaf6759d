/*
 * Drives a crab boss. It moves right in speed bursts, and hitting the statue knocks it over. A
 * trigger named "fim" makes it sink, shows debris and starts a death timer. When the timer reaches
 * morreu, the camera is retargeted, and the boss, the invisible wall and the debris are destroyed
 * one second later.
 */
using UnityEngine;

public class CrabBoss : MonoBehaviour {

	public bool direita;
	public bool baixo;
	public float velocidade;

	public float tempo;
	public float rapido;
	public float zerarTempo;
	public Transform estatua;
	Animator animator;
	public GameObject pedrinhas;
	public float timer;
	public float morreu;
	public bool iniciaTimer;
	public GameObject paredeInvisivel;
	public Camera2DFollow cam;
	public Transform novoTarget;


	void Start () {
	
		direita = false;
		baixo = false;
		animator = estatua.GetComponent<Animator> ();
	}

	void Update () {

		tempo += Time.deltaTime;

		if (iniciaTimer) {
			timer += Time.deltaTime;
		}

		// timer grows only after the fim trigger, so with a positive morreu this waits for that
		// trigger.
		if (timer >= morreu) {
			cam.target = novoTarget;
			Destroy(paredeInvisivel, 1f);
			Destroy(pedrinhas, 1f);
			Destroy(this.gameObject, 1f);


		}

		// In each cycle the speed is 10 from rapido until zerarTempo, and then it resets to 6. For
		// example, rapido 2 and zerarTempo 3 give 6 for two seconds and 10 for one second.
		if (tempo >= rapido) {
			velocidade = 10;
		}

		if (tempo >= zerarTempo) {
			tempo = 0;
			velocidade = 6;
		}
		
		if (direita) {
			transform.Translate(Vector3.right * velocidade * Time.deltaTime);
		}

		if (baixo) {
			// The sinking speed is fixed at 5 units per second, whatever velocidade is.
			transform.Translate(Vector3.down * 5 * Time.deltaTime);
		}

	}

	void OnCollisionEnter2D(Collision2D coll) {

		if (coll.gameObject.name == "Estátua") {
			animator.SetTrigger("voou");
			// Disabling the statue's box collider keeps it from colliding with the boss again.
			coll.gameObject.GetComponent<BoxCollider2D>().enabled = false;
		}

	}

	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.gameObject.name == "fim") {
			baixo = true;
			direita = false;
			iniciaTimer = true;
			pedrinhas.SetActive(true);
		}
	}

		
}
