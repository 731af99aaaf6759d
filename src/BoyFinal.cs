/*
 * Drives the player in the final scene. Outside a cutscene, holding right moves it and sets the
 * "final" animation flag. Touching the object named Papai freezes it and shows a prompt. Pressing
 * Jump then plays "stab" and, two seconds later, saves levelTag as complete, unlocks a Steam
 * achievement and loads proximaFase.
 */
using UnityEngine;
using System.Collections;

//script do personagem

public class BoyFinal : MonoBehaviour {

	public float velocidade;
	public Transform boyAnimado;
	private Animator anim;

	public bool onCutscene;
	public GameObject botao;
	public GameObject conversa;
	
	public int proximaFase;
	
	public string levelTag; //seta o level como completado no save
	
	
	// Use this for initialization
	void Start () {
		anim = boyAnimado.GetComponent<Animator> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		if (onCutscene) {
			anim.SetBool ("final", false);
			velocidade = 0;
		}
		
		
		// Each Jump press during the cutscene starts another NextLevel coroutine.
		if (onCutscene && Input.GetButtonDown ("Jump")) {
			anim.SetBool ("final", false);
			anim.SetTrigger ("stab");
			StartCoroutine (NextLevel ());
		}
		
		if (!onCutscene) {
			if (Input.GetAxisRaw ("Horizontal") > 0) { //direita
				transform.Translate (Vector2.right * velocidade * Time.deltaTime);
				anim.SetBool ("final", true);
			} else {
				anim.SetBool ("final", false);
			}
		}
	}
	
	void OnTriggerEnter2D (Collider2D other){
		if (other.gameObject.name == "Papai") {
			onCutscene = true;

			botao.SetActive(true);
			conversa.SetActive(false);
		}
	}
	
	private IEnumerator NextLevel()
	{
		yield return new WaitForSeconds (2f);
		
		PlayerPrefs.SetInt (levelTag, 1);

		Debug.Log ("Desbloqueando ACH_18");
		Steamworks.SteamUserStats.SetAchievement("ACH_18");
		
		Application.LoadLevel (proximaFase);
	}
}
