/*
 * Counts time from scene start. After blackScreen it shows a fade, stores levelTag as 1 and sets a
 * Steam achievement. After passaFase it loads proximaFase, and if the player dies it reloads the
 * scene two seconds later.
 */
using UnityEngine;
using System.Collections;

public class MBoss3G : MonoBehaviour {

	public GameObject blackFadeIn;

	public float tempo;
	public float passaFase;
	public float blackScreen;

	public int proximaFase;

	public Boy player;
	public string levelTag;

	void Update () {

		tempo += Time.deltaTime;
		
		if (tempo >= passaFase) {
			
			Application.LoadLevel (proximaFase);
		}


		if (tempo >= blackScreen) {
			blackFadeIn.SetActive (true);
			PlayerPrefs.SetInt (levelTag, 1);
			Steamworks.SteamUserStats.SetAchievement("ACH_8");
		}

		if (player.dead) {
			
			StartCoroutine (PlayerDead ());
		}

		
	}

	IEnumerator PlayerDead(){
		
		yield return new WaitForSeconds (2);
		
		Application.LoadLevel (Application.loadedLevel);
		
	}
}
