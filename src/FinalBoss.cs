/*
 * Runs the final boss's attack cycle. tempo1, and in later stages tempo2 or tempo3, count seconds;
 * reaching atkN sets attack, which shows bossAtk and the attack animation, and reaching atkNFalse
 * clears attack and restarts that timer. CaixaTrigger sets stage2, stage3 and dead, and each of
 * these zeroes the earlier timers every frame. dead starts NextLevel, which saves levelTag as
 * complete and loads proximaFase after five seconds.
 */
using UnityEngine;
using System.Collections;

public class FinalBoss : MonoBehaviour {

	public Transform papaiAnimado;
	
	
	public Transform olhos;
	
	private Animator anim1;
	private Animator anim2;

	//attack
	
	public bool attack;
	public float tempo1;
	public float atk1;
	public float atk1False;
	
	public GameObject bossAtk;

	//stage 2

	public bool stage2;
	public float tempo2;
	public float atk2;
	public float atk2False;

	//stage 3

	public bool stage3;
	public float tempo3;
	public float atk3;
	public float atk3False;

	//dead
	public bool dead;
	
	public int proximaFase;
	
	public string levelTag; //seta o level como completado no save
	
	// Use this for initialization
	void Start () {
		anim1 = papaiAnimado.GetComponent<Animator>();
		
		anim2 = olhos.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		tempo1 += Time.deltaTime;

		//attack
		if (attack) {
			bossAtk.SetActive(true);
			anim1.SetBool("attack", true);
		}
		if (!attack) {
			bossAtk.SetActive(false);
			anim1.SetBool("attack", false);
		}

		if (tempo1 >= atk1) {
			attack = true;
		}
		if (tempo1 >= atk1False) {
			attack = false;
			tempo1 = 0;
		}

		//FASE 2

		if (stage2) {

			tempo1 = 0;

			anim1.SetTrigger("NO1");
			
			anim2.SetTrigger ("desaparece 1");

			anim1.SetTrigger("Stage2");

			tempo2 += Time.deltaTime;
		}

		if (tempo2 >= atk2) {
			attack = true;
		}
		if (tempo2 >= atk2False) {
			attack = false;
			tempo2 = 0;
		}

		//FASE COM 2 OLHOS FALTANDO
		if (stage3) {
			
			tempo1 = 0;
			tempo2 = 0;
						
			anim1.SetTrigger("NO2");
			
			anim2.SetTrigger ("desaparece 2");
			
			anim1.SetTrigger("Stage3");
			
			tempo3 += Time.deltaTime;
		}

		if (tempo3 >= atk3) {
			attack = true;
		}
		if (tempo3 >= atk3False) {
			attack = false;
			tempo3 = 0;
		}

		//DEAD
		if (dead) {
			
			tempo1 = 0;
			tempo2 = 0;
			tempo3 = 0;
			
			anim1.SetTrigger("NO3");
			
			// dead stays set, so a new NextLevel coroutine starts every frame; the first one to
			// finish loads the next scene.
			StartCoroutine(NextLevel());
			
		}

	}
	private IEnumerator NextLevel()
	{
		yield return new WaitForSeconds (5f);
		
		PlayerPrefs.SetInt (levelTag, 1);
		
		Application.LoadLevel (proximaFase);
	}
}
