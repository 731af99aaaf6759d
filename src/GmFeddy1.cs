/*
 * Runs a timed cutscene from one clock that counts up from scene start. After começaTudo the
 * dialogue shows and Feddy talks, and after feddyPara he stops. After mudaCamera the camera
 * follows target2 while the nine audience animators shake and the sound object turns on. After
 * passaFase a black screen shows and the next scene loads one second later. Every check is a ">="
 * on the same clock, so once a threshold has passed, its action repeats on every later frame.
 */
using UnityEngine;
using System.Collections;

public class GmFeddy1 : MonoBehaviour {

	public int proximaFase;

	public GameObject conversa;
	public GameObject blackScreen;

	public bool vaia;
	public bool feddyFala;
	public Transform feddy;
	Animator animF;

	public float tempo;
	public float começaTudo;
	public float passaFase;
	
	public Camera2DFollow cam;
	public Transform target2;
	public float mudaCamera;

	public float feddyPara;

	public GameObject sfx;

	public Transform platéia1;
	public Transform platéia2;
	public Transform platéia3;
	public Transform platéia4;
	public Transform platéia5;
	public Transform platéia6;
	public Transform platéia7;
	public Transform platéia8;
	public Transform platéia9;
	Animator anims1;
	Animator anims2;
	Animator anims3;
	Animator anims4;
	Animator anims5;
	Animator anims6;
	Animator anims7;
	Animator anims8;
	Animator anims9;

	// Use this for initialization
	void Start () {
		
		anims1 = platéia1.GetComponent<Animator> ();
		anims2 = platéia2.GetComponent<Animator> ();
		anims3 = platéia3.GetComponent<Animator> ();
		anims4 = platéia4.GetComponent<Animator> ();
		anims5 = platéia5.GetComponent<Animator> ();
		anims6 = platéia6.GetComponent<Animator> ();
		anims7 = platéia7.GetComponent<Animator> ();
		anims8 = platéia8.GetComponent<Animator> ();
		anims9 = platéia9.GetComponent<Animator> ();
		animF = feddy.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {

		tempo += Time.deltaTime;

		// Talking lasts only while tempo is at or past começaTudo and below feddyPara, because the
		// feddyPara check runs later in the same frame and overrides this one.
		if (tempo >= começaTudo) {

			
			
			conversa.SetActive(true);

			feddyFala = true;

		}

		if (tempo >= feddyPara) {
			
			feddyFala = false;
			
		}
		
		
		if (tempo >= mudaCamera) {
			
			cam.target = target2;
			vaia = true;
			sfx.SetActive(true);
		}

		if (tempo >= passaFase) {

			blackScreen.SetActive(true);

			// Runs on every frame past passaFase, so a new one-second coroutine starts each frame
			// until the scene changes.
			StartCoroutine (NextLevel ());

		}


		if (feddyFala) {

			animF.SetBool("talk", true);
			animF.SetTrigger ("stage1");
		
		}
		
		else {
			
			animF.SetBool("talk", false);
		}

		// vaia is never cleared in this class, so once mudaCamera has passed, all nine keep
		// shaking.
		if (vaia) {
			anims1.SetBool("shake", true);
			anims2.SetBool("shake", true);
			anims3.SetBool("shake", true);
			anims4.SetBool("shake", true);
			anims5.SetBool("shake", true);
			anims6.SetBool("shake", true);
			anims7.SetBool("shake", true);
			anims8.SetBool("shake", true);
			anims9.SetBool("shake", true);
		}
		else {
			anims1.SetBool("shake", false);
			anims2.SetBool("shake", false);
			anims3.SetBool("shake", false);
			anims4.SetBool("shake", false);
			anims5.SetBool("shake", false);
			anims6.SetBool("shake", false);
			anims7.SetBool("shake", false);
			anims8.SetBool("shake", false);
			anims9.SetBool("shake", false);
		}
	
	
	
	}

	IEnumerator NextLevel(){

		yield return new WaitForSeconds (1f);
		
		Application.LoadLevel (proximaFase);

	}

}
