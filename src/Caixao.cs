using UnityEngine;

public class Caixao : MonoBehaviour {

	public float velocidade;

	public bool cima;
	public bool baixo;

	public float destroyTime;
	float tempo;
	Transform jogador;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (cima) {
			transform.Translate (Vector2.up * velocidade * Time.deltaTime);
			// The first moving frame uses the inspector speed, and every frame after that uses 5.
			velocidade = 5;
		}

		if (baixo) {
			transform.Translate (Vector2.down * velocidade * Time.deltaTime);
			velocidade = 5;
		}

		// Called every frame, but the object is still destroyed destroyTime seconds after the
		// first call; from then on the player riding it is let go, so it is not destroyed with it.
		tempo += Time.deltaTime;
		if (tempo >= destroyTime && jogador != null && jogador.parent == transform) {
			jogador.parent = null;
		}
		Destroy (gameObject, destroyTime);

	}
	void OnCollisionStay2D(Collision2D colisor){
		if (colisor.gameObject.tag == "Player") {
			// Parenting the player makes it ride along with the coffin's Translate movement.
			colisor.gameObject.transform.parent = transform;
			jogador = colisor.gameObject.transform;
		}
	}

	void OnCollisionExit2D(Collision2D colisor){
		if (colisor.gameObject.tag == "Player") {
			colisor.gameObject.transform.parent = null;
		}
	}
}
