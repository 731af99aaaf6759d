/*
 * Last lever in the chain: it shows its prompt while the player is in its trigger and, once
 * Alavanca5 has set ok, a Jump press plays the lever and bar animations without unlocking anything
 * further.
 */
using UnityEngine;
 
public class Alavanca6 : MonoBehaviour {

	public bool onArea;
	public bool ok;
	public Transform alavanca;
	public Transform barra;
	
	private Animator anim1;
	private Animator anim2;
	
	public GameObject botao;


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
		
		// This is the only lever that sets no further ok flag; its effect is only the "ok" trigger
		// on the bar animator.
		if ( ok && onArea && Input.GetButtonDown("Jump")) {
			
			botao.SetActive (true);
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
