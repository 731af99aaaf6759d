/*
 * Second lever in the chain: it shows its prompt whenever the player stands in its trigger, but
 * acts on Jump only after Alavanca has set ok; it then animates the lever and bar and unlocks
 * alavanca3.
 */
using UnityEngine;

public class Alavanca2 : MonoBehaviour {
	public bool onArea;
	public bool ok;

	public Transform alavanca;
	public Transform barra;
	
	private Animator anim1;
	private Animator anim2;
	
	public GameObject botao;
	public Alavanca3 alavanca3;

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
		
		// ok is never cleared here, so once it is unlocked, every later Jump press inside the area
		// fires both triggers again.
		if (ok && onArea && Input.GetButtonDown("Jump")) {
			
			botao.SetActive (true);
			alavanca3.ok = true;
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
