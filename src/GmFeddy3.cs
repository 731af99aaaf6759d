/*
 * Plays a timed ending. After ativaConversa the dialogue shows and after feddyMorre Feddy's "die"
 * trigger is set. After passaFase a black screen shows, the levelTag preference is set to 1, a
 * Steam achievement is set and the next scene loads one second later.
 */
using UnityEngine;
using System.Collections;

public class GmFeddy3 : MonoBehaviour {

	public string levelTag;

	public GameObject conversa;
	public GameObject blackScreen;

	public int proximaFase;

	public float tempo;
	public float ativaConversa;
	public float passaFase;

	public Transform feddy;
	Animator anim;

	public float feddyMorre;

	// Use this for initialization
	void Start () {

		anim = feddy.GetComponent<Animator> ();
	
	}
	
	// Update is called once per frame
	void Update () {

		tempo += Time.deltaTime;

		if (tempo >= ativaConversa) {
			conversa.SetActive(true);
		}

		if (tempo >= feddyMorre) {

			anim.SetTrigger ("die");

		}

		// These steps repeat on every frame past passaFase until the scene changes.
		if (tempo >= passaFase) {
			
			blackScreen.SetActive(true);

			PlayerPrefs.SetInt (levelTag, 1);
			
			Debug.Log ("Desbloqueando ACH_12");
			
			Steamworks.SteamUserStats.SetAchievement("ACH_12");
			
			StartCoroutine(NextLevel());
		}


		
	}


	IEnumerator NextLevel(){
		
		yield return new WaitForSeconds (1f);
		
		Application.LoadLevel (proximaFase);
		
	}
}
