/*
 * Ends a boss stage once the player enters. It freezes the Boy, retargets the camera and starts a
 * timer. As the timer passes its thresholds, the demon moth rises, a black screen appears, and the
 * scene proximaParte loads.
 */
using UnityEngine;

public class PassaFaseBoss : MonoBehaviour {

	public float tempo;
	public float duraçãoPassar;
	public float duraçãoAtivaAnimação;
	public float duraçãoBlack;
	public bool tempoAtivo;
	
	public Camera2DFollow cam;
	public Transform novoTarget;
	public Boy boy;

	public int proximaParte;

	public Transform spriteMoth;
	Animator animator;
	public float velocidadeMoth;
	public GameObject demonMoth;
	public GameObject blackScreen;

	void Start() {
	
		animator = spriteMoth.GetComponent<Animator> ();

	}
	
	void Update () {

		if (tempoAtivo) {
			tempo += Time.deltaTime;
		}

		// The thresholds are independent. For example, duraçãoAtivaAnimação 1, duraçãoBlack 3 and
		// duraçãoPassar 4 give the rise, then the blackout, then the load.
		if (tempo >= duraçãoPassar) {
			// An int argument loads the scene by its build index.
			Application.LoadLevel(proximaParte);
		}

		if (tempo >= duraçãoAtivaAnimação) {
			demonMoth.transform.Translate(Vector3.up * velocidadeMoth * Time.deltaTime);
			animator.SetTrigger ("entrou");
		}

		if (tempo >= duraçãoBlack) {
			blackScreen.SetActive(true);
		}
	
	}

	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{
			
			boy.velocidade = 0;
			boy.upForce = 0;
			
			tempoAtivo = true;
			
			cam.target = novoTarget;

		
		
		}
	}
}
