/*
 * Fifth lever in the chain: it waits for Alavanca4 to set ok, then on a Jump press while the
 * player is inside its trigger it animates the lever and bar and passes the unlock on to
 * alavanca6.
 */
using UnityEngine;

public class Alavanca5 : MonoBehaviour {

	public bool onArea;
	public bool ok;
	public Transform alavanca;
	public Transform barra;
	
	private Animator anim1;
	private Animator anim2;
	
	public GameObject botao;
	public Alavanca6 alavanca6;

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
		
		// onArea is set by OnTriggerStay2D on each physics step of overlap and cleared only by
		// OnTriggerExit2D.
		if ( ok && onArea && Input.GetButtonDown("Jump")) {
			
			botao.SetActive (true);
			alavanca6.ok = true;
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
