using UnityEngine;

/// <summary>
/// Walks right at a fixed 15 units per second while direita is set.
/// </summary>
public class DevilBoy : MonoBehaviour {


	public Transform devilAnimado;
	
	private Animator anim;

	public bool dead;


	private float velocidade;
	public bool direita;



	
	// Use this for initialization
	void Start () {
		anim = devilAnimado.GetComponent<Animator>();
		
		
	}
	
	// Update is called once per frame
	void Update () {

		if (direita) {
				velocidade = 15;
				
				transform.Translate (Vector2.right * velocidade * Time.deltaTime);
				
		}
		
		// dead stays true, so the trigger and the collider off are set again on every frame.
		if (dead) {
				velocidade = 0;
				direita = false;
				
				anim.SetTrigger("dead");
				
				GetComponent<BoxCollider2D>().enabled = false;

				
				
			
		}

	}

}
