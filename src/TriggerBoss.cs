/*
 * Starts a boss intro once the player enters the trigger. From then on, every frame it enables the
 * HUD and music, flags the player as in a cutscene and points the camera at novoTarget. Meanwhile
 * tempo counts toward mamaeAnima, blackScreen and passaFase.
 */
using UnityEngine;

public class TriggerBoss : MonoBehaviour {

	public GameObject hud;
	public GameObject blackFadeIn;
	public bool iniciar;

	public float tempo;
	public float passaFase;
	public float blackScreen;
	public float mamaeAnima;

	public int proximaFase;
	public Transform mamae;
	Animator anim;

	public Boy player;
	public Transform novoTarget;
	public Camera2DFollow camm;

	public GameObject music;

	void Start () {
		anim = mamae.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	if (iniciar) {
			tempo += Time.deltaTime;

			hud.SetActive(true);
			player.onCutscene = true;
			camm.target = novoTarget;
			music.SetActive(true);
		}
		
		// tempo grows only after iniciar is set, so these checks stay false before the trigger
		// unless a threshold is zero or negative.
		if (tempo >= passaFase) {
			Application.LoadLevel (proximaFase);
		}
		
		
		if (tempo >= blackScreen) {
			blackFadeIn.SetActive (true);
			hud.SetActive(false);
		}

		if (tempo >= mamaeAnima) {
			anim.SetTrigger("shake");
		}
		
	}
	void OnTriggerEnter2D(Collider2D other){
		
		if (other.gameObject.tag == "Player") {
			iniciar = true;
		}
		
	}
}
