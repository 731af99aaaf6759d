/*
 * Runs a three-stage timed boss sequence on chained clocks: tempo drives stage one, tempo2 stage
 * two and tempo3 stage three. Each stage opens and closes windows for the clowns, dancers and trap
 * group. It makes Feddy sad and then small while the crowd boos. It ends by raising a paraTempo
 * flag that holds the previous clock at zero and starts the next one. Feddy's animator and the
 * canvases mirror the bool flags every frame. If the player dies, the crowd cheers and the scene
 * reloads.
 */
using UnityEngine;
using System.Collections;

public class GmFeddy2 : MonoBehaviour {

	public Transform feddy;
	Animator anim1;

	/// <summary>
	/// Found in Start with FindObjectOfType, and its dead flag is read every frame, so a Boy must
	/// exist in the scene.
	/// </summary>
	Boy player;
	
	public GameObject blackScreen;

	public int proximaFase;

	public bool feddyTalk;
	public bool feddySad1;
	public bool feddySmall1;
	public bool feddySad2;
	public bool feddySmall2;
	public bool feddySad3;
	public bool stage1;
	public bool stage2;
	public bool stage3;

	public GameObject palhaço1;
	public GameObject palhaço2;
	public GameObject palhaço3;
	public GameObject bailarina1;
	public GameObject bailarina2;
	public GameObject bailarina3;
	public GameObject bailarina4;
	public GameObject palhaços;

	public float tempo;
	public float fala1;
	public float paraFala1;
	public float ativaPalhaço1;
	public float desativaPalhaço1;
	public float ativaBailarinas1;
	public float desativaBailarinas1;
	public float ativaArmadilhas1;
	public float desativaArmadilhas1;
	public float triste1;
	public float pequeno1;
	public bool paraTempo1;
	public float feddyStage2;

	public float tempo2;
	public float paraFala2;
	public float ativaPalhaço2;
	public float ativaPalhaço3;
	public float desativaPalhaço2;
	public float desativaPalhaço3;
	public float ativaBailarinas2;
	public float ativaBailarinas3;
	public float desativaBailarinas2;
	public float desativaBailarinas3;
	public float ativaArmadilhas2;
	public float desativaArmadilhas2;
	public float triste2;
	public float pequeno2;
	public bool paraTempo2;
	public float feddyStage3;

	public float tempo3;
	public float paraFala3;
	public float ativaPalhaço4;
	public float ativaPalhaço5;
	public float desativaPalhaço4;
	public float desativaPalhaço5;
	public float ativaBailarinas4;
	public float ativaBailarinas5;
	public float desativaBailarinas4;
	public float desativaBailarinas5;
	public float ativaArmadilhas3;
	public float desativaArmadilhas3;
	public float triste3;
	public float passaFase;

	public bool vaia;
	public bool cheer;
	public GameObject booSFX;
	public GameObject cheerSFX;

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

	public GameObject canvas1;
	public GameObject canvas2;
	public GameObject conversa1;
	public GameObject conversa2;
	public GameObject conversa3;

	// Use this for initialization
	void Start () {

		anim1 = feddy.GetComponent<Animator> ();

		stage1 = true;

		player = FindObjectOfType<Boy> ();

		anims1 = platéia1.GetComponent<Animator> ();
		anims2 = platéia2.GetComponent<Animator> ();
		anims3 = platéia3.GetComponent<Animator> ();
		anims4 = platéia4.GetComponent<Animator> ();
		anims5 = platéia5.GetComponent<Animator> ();
		anims6 = platéia6.GetComponent<Animator> ();
		anims7 = platéia7.GetComponent<Animator> ();
		anims8 = platéia8.GetComponent<Animator> ();
		anims9 = platéia9.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {

		// The crowd and boo sound reflect vaia as the previous frame left it, because the timeline
		// below changes vaia after this point.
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
			booSFX.SetActive(true);
		}
		if (!vaia) {
			anims1.SetBool("shake", false);
			anims2.SetBool("shake", false);
			anims3.SetBool("shake", false);
			anims4.SetBool("shake", false);
			anims5.SetBool("shake", false);
			anims6.SetBool("shake", false);
			anims7.SetBool("shake", false);
			anims8.SetBool("shake", false);
			anims9.SetBool("shake", false);
			booSFX.SetActive(false);
		}

		if (cheer) {
			cheerSFX.SetActive(true);
		}
		if (!cheer) {
			cheerSFX.SetActive(false);
		}

			// Each frame the player stays dead starts another PlayerDead coroutine; the first one
			// to finish reloads the scene two seconds later.
			if (player.dead) {

			cheer = true;
			StartCoroutine (PlayerDead ());
		}

		
		// Once paraTempo1 is set, tempo is zeroed right after this increment, so stage-one checks
		// read zero and stay false for positive thresholds while tempo2 takes over.
		tempo += Time.deltaTime;

		if (paraTempo1) {
			tempo = 0;
			tempo2 += Time.deltaTime;
		}

		// paraTempo1 stays true as well, so in stage three tempo2 is incremented above and then
		// zeroed here in the same frame.
		if (paraTempo2) {
			tempo2 = 0;
			tempo3 += Time.deltaTime;
		}

		// Paired on/off thresholds form windows because the off check runs after the on check.
		// With fala1 = 2 and paraFala1 = 5, conversa1 shows from 2 to 5 seconds.
		if (tempo >= fala1) {
			feddyTalk = true;
			conversa1.SetActive(true);
		}

		if (tempo >= paraFala1) {
			feddyTalk = false;
			conversa1.SetActive(false);
		}

		// In stage one all three clowns share one window, then the four dancers, then the palhaços
		// trap group.
		if (tempo >= ativaPalhaço1) {
			palhaço1.SetActive (true);
			palhaço2.SetActive (true);
			palhaço3.SetActive (true);
		}

		if (tempo >= desativaPalhaço1) {
			palhaço1.SetActive (false);
			palhaço2.SetActive (false);
			palhaço3.SetActive (false);
		}

		if (tempo >= ativaBailarinas1) {
			bailarina1.SetActive (true);
			bailarina2.SetActive (true);
			bailarina3.SetActive (true);
			bailarina4.SetActive (true);
		}

		if (tempo >= desativaBailarinas1) {
			bailarina1.SetActive (false);
			bailarina2.SetActive (false);
			bailarina3.SetActive (false);
			bailarina4.SetActive (false);
		}

		if (tempo >= ativaArmadilhas1) {
			palhaços.SetActive (true);
		}

		if (tempo >= desativaArmadilhas1) {
			palhaços.SetActive (false);
		}

		// Between triste1 and pequeno1 Feddy is sad and the crowd boos; from pequeno1 on he is
		// small instead.
		if (tempo >= triste1) {
			vaia = true;
			feddySad1 = true;
		}

		if (tempo >= pequeno1) {
			feddySad1 = false;
			feddySmall1 = true;
		}

		// Passes only on the frame tempo reaches feddyStage2, since tempo is held at zero from the
		// next frame on. Booing stops, conversa2 shows and stage two begins.
		if (tempo >= feddyStage2) {
			vaia = false;
			paraTempo1 = true;
			feddyTalk = true;
			conversa2.SetActive(true);
			feddySmall1 = false;
			stage2 = true;
		}

		if (tempo2 >= paraFala2) {
			feddyTalk = false;
			conversa2.SetActive(false);
		}

		// Stage two splits the clowns into two windows, first clowns one and two and then clown
		// three, and the dancers into two pairs.
		if (tempo2 >= ativaPalhaço2) {
			palhaço1.SetActive (true);
			palhaço2.SetActive (true);
		}

		if (tempo2 >= desativaPalhaço2) {
			palhaço1.SetActive (false);
			palhaço2.SetActive (false);
		}

		if (tempo2 >= ativaPalhaço3) {
			palhaço3.SetActive (true);
		}

		if (tempo2 >= desativaPalhaço3) {
			palhaço3.SetActive (false);
		}

		if (tempo2 >= ativaBailarinas2) {
			bailarina1.SetActive(true);
			bailarina2.SetActive(true);
		}

		if (tempo2 >= desativaBailarinas2) {
			bailarina1.SetActive(false);
			bailarina2.SetActive(false);
		}

		if (tempo2 >= ativaBailarinas3) {
			bailarina3.SetActive(true);
			bailarina4.SetActive(true);
		}
		
		if (tempo2 >= desativaBailarinas3) {
			bailarina3.SetActive(false);
			bailarina4.SetActive(false);
		}

		if (tempo2 >= ativaArmadilhas2) {
			palhaços.SetActive(true);
		}

		if (tempo2 >= desativaArmadilhas2) {
			palhaços.SetActive(false);
		}

		if (tempo2 >= triste2) {
			feddySad2 = true;
			vaia = true;
		}

		if (tempo2 >= pequeno2) {
			feddySad2 = false;
			feddySmall2 = true;
		}

		// Hands off to tempo3 the same way through paraTempo2; paraFala3 on tempo3 then ends the
		// third dialogue.
		if (tempo2 >= feddyStage3) {
			vaia = false;
			paraTempo2 = true;
			feddyTalk = true;
			feddySmall2 = false;
			conversa3.SetActive(true);
			stage3 = true;
		}

		if (tempo3 >= paraFala3) {
			feddyTalk = false;
			conversa3.SetActive(false);
		}

		if (tempo3 >= ativaPalhaço4) {
			palhaço1.SetActive (true);
			palhaço2.SetActive (true);
		}
		
		if (tempo3 >= desativaPalhaço4) {
			palhaço1.SetActive (false);
			palhaço2.SetActive (false);
		}

		if (tempo3 >= ativaPalhaço5) {
			palhaço3.SetActive (true);
		}
		
		if (tempo3 >= desativaPalhaço5) {
			palhaço3.SetActive (false);
		}

		if (tempo3 >= ativaBailarinas4) {
			bailarina1.SetActive(true);
			bailarina2.SetActive(true);
		}
		
		if (tempo3 >= desativaBailarinas4) {
			bailarina1.SetActive(false);
			bailarina2.SetActive(false);
		}

		if (tempo3 >= ativaBailarinas5) {
			bailarina3.SetActive(true);
			bailarina4.SetActive(true);
		}
		
		if (tempo3 >= desativaBailarinas5) {
			bailarina3.SetActive(false);
			bailarina4.SetActive(false);
		}

		if (tempo3 >= ativaArmadilhas3) {
			palhaços.SetActive(true);
		}
		
		if (tempo3 >= desativaArmadilhas3) {
			palhaços.SetActive(false);
		}
		
		// Nothing later clears feddySad3 or vaia, so Feddy stays sad and the crowd boos until the
		// scene changes.
		if (tempo3 >= triste3) {
			feddySad3 = true;
			vaia = true;
		}

		// Checked every frame past passaFase, so a NextLevel coroutine starts each frame until
		// proximaFase loads.
		if (tempo3 >= passaFase) {
			blackScreen.SetActive(true);
			StartCoroutine(NextLevel());
		}


		// The animator and canvases are driven only from the flags here, so the timeline above
		// never calls the animator directly.
		if (feddyTalk) {
			anim1.SetBool("talk", true);
			canvas1.SetActive(true);
			canvas2.SetActive(true);
		}
		else {
			
			anim1.SetBool("talk", false);
			canvas1.SetActive(false);
			canvas2.SetActive(false);
		}

		if (feddySad1) {
			anim1.SetBool("sad", true);
		} else {

			anim1.SetBool("sad", false);

		}

		if (feddySmall1) {
			anim1.SetBool("small1", true);
		} else {
			
			anim1.SetBool("small1", false);
			
		}

		if (feddySad2) {
			anim1.SetBool("sad2", true);
		} else {
			
			anim1.SetBool("sad2", false);
			
		}

		if (feddySmall2) {
			anim1.SetBool("small2", true);
		} else {
			
			anim1.SetBool("small2", false);
			
		}

		if (feddySad3) {
			anim1.SetBool("sad3", true);
		} else {
			
			anim1.SetBool("sad3", false);
			
		}

		// Stage flags are never cleared, so every reached stage's trigger is set again each frame.
		if (stage1) {
			anim1.SetTrigger("stage1");
		}

		if (stage2) {
			anim1.SetTrigger("stage2");
		}

		if (stage3) {
			anim1.SetTrigger("stage3");
		}
	}


	
	/// <summary>
	/// Reloads the currently loaded scene after two seconds.
	/// </summary>
	IEnumerator PlayerDead(){
		
		yield return new WaitForSeconds (2);
		
		Application.LoadLevel (Application.loadedLevel);
		
	}

	IEnumerator NextLevel(){
		
		yield return new WaitForSeconds (1f);
		
		Application.LoadLevel (proximaFase);
		
	}
}
