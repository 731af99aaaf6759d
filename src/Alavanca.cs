/*
 * First lever in a chain: while a Player-tagged collider overlaps its trigger a prompt object
 * shows, and pressing Jump animates the lever and bar and sets alavanca2.ok, which unlocks the
 * next lever.
 */
using UnityEngine;

public class Alavanca : MonoBehaviour {

	public bool onArea;
	public Transform alavanca;
	public Transform barra;

	private Animator anim1;
	private Animator anim2;

	public GameObject botao;
	public Alavanca2 alavanca2;
	
	// Use this for initialization
	void Start () {
		anim1 = alavanca.GetComponent<Animator>();
		anim2 = barra.GetComponent<Animator> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		if (onArea) {
			botao.SetActive (true);

		}

		if (!onArea) {
				botao.SetActive(false);
		}

		if (onArea && Input.GetButtonDown("Jump")) {

			botao.SetActive (true);
			// Alavanca2 ignores Jump until this flag is set, so the levers have to be pulled in
			// order.
			alavanca2.ok = true;
			anim1.SetTrigger("moveu");
			anim2.SetTrigger("ok");

			}
	}

	void OnTriggerStay2D(Collider2D other)
	{
		
		if (other.gameObject.tag == "Player") 
		{
			onArea = true;
			
		}
	}
	void OnTriggerExit2D (Collider2D other){
		
		if (other.gameObject.tag == "Player") 
		{
			
			onArea = false;

		}
		
	}

}
