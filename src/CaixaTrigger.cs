/*
 * A box the player activates during the final boss. While the player stands in its trigger a
 * prompt shows, and Jump plays the box animation and advances FinalBoss one step (stage2, then
 * stage3, then dead). Each step points the camera at the boss and shows its scream, and the last
 * step also shows the black screen.
 */
using UnityEngine;

public class CaixaTrigger : MonoBehaviour {

	public bool onArea;
	public GameObject botao;
	public Transform caixa;
	
	private Animator anim;
	
	public FinalBoss finalBoss;


	//cam stuff
	public Camera2DFollow cam;
	public Transform dadTarget;

	public GameObject bossScream;
	public GameObject blackScreen;
	
	// Use this for initialization
	void Start () {
		
		
		anim = caixa.GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () {
		if (onArea) {
			botao.SetActive (true);
			
		}
		
		if (!onArea) {
			botao.SetActive(false);
		}
		
		if (onArea && Input.GetButtonDown ("Jump")) {
			
			botao.SetActive (true);
			
			anim.SetTrigger ("ativou");
			if (!finalBoss.stage2 && !finalBoss.stage3) {
				finalBoss.stage2 = true;
				
				// BossCameraGM starts its timer when it sees this target and later returns the
				// camera to mainTarget.
				cam.target = dadTarget;
				
				botao.SetActive (false);
				
				bossScream.SetActive(true);
				
				// Disabling this component stops its Update, so one box advances the boss only
				// once; the stage flags decide which step it takes.
				GetComponent<CaixaTrigger>().enabled = false;
			}
			
			else if (finalBoss.stage2 && !finalBoss.stage3) {
				finalBoss.stage3 = true;
				cam.target = dadTarget;
				botao.SetActive (false);
				bossScream.SetActive(true);
				
				GetComponent<CaixaTrigger>().enabled = false;
			}
			else{
				finalBoss.dead = true;
				cam.target = dadTarget;
				botao.SetActive (false);
				bossScream.SetActive(true);
				blackScreen.SetActive(true);
				
				GetComponent<CaixaTrigger>().enabled = false;
			}
			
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
