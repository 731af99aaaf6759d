using UnityEngine;

public class Espantalho2 : MonoBehaviour {


	public bool esquerda;
	public float velocidade;

	public Transform chaoVerificador;
	private Animator anim;

	public Transform espantalhoAnimado;

	public bool estaNoChao;

//usado na movimentação do espantalho

	// Use this for initialization
	void Start () {
		anim = espantalhoAnimado.GetComponent <Animator>();
	}

	// Update is called once per frame
	void Update () {
		// movimento
		if (esquerda) {
			// Moves only while esquerda is set; Espantalho2Trigger turns it on and off.
			transform.Translate (Vector2.left * velocidade * Time.deltaTime);
			
		}
		
		
		//ChaoVerificador
		estaNoChao = Physics2D.Linecast (transform.position, chaoVerificador.position,  1 << LayerMask.NameToLayer ("Piso"));
		anim.SetBool ("chao", estaNoChao);
		
	}
}
