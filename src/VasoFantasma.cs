/*
 * Rises while the player touches it and sinks once the player leaves, stopping at maxAlto going up
 * and at minBaixo going down. The sound object is on while it rises.
 */
using UnityEngine;


public class VasoFantasma : MonoBehaviour {

	bool cima;
	bool baixo;

	float velocidade;

	public float minBaixo;
	public float maxAlto;

	public GameObject sound;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (cima) {
			// velocidade starts at zero, so the first moving frame goes nowhere; it is 5 from then
			// on.
			transform.Translate (Vector2.up * velocidade * Time.deltaTime);
			velocidade = 5;
			sound.SetActive(true);
		}
				
		if (baixo) {
			transform.Translate (Vector2.down * velocidade * Time.deltaTime);
			velocidade = 5;
		}

		if (gameObject.transform.position.y <= minBaixo) {
			baixo = false;
			sound.SetActive(false);
		}

		if (gameObject.transform.position.y >= maxAlto) {
			cima = false;
			sound.SetActive(false);
		}
	}


	void OnCollisionEnter2D(Collision2D colisor){
		if (colisor.gameObject.tag == "Player") {
			cima = true;
			baixo = false;
		}
	}

	void OnCollisionExit2D(Collision2D colisor){
		if (colisor.gameObject.tag == "Player") {
			baixo = true;
			cima = false;
		}
	}

}
