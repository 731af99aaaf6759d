/*
 * Times a closing cutscene from one seconds counter: after desativaScreen1 it swaps screen1 for
 * screen2 and turns on the music, and after passaFase it shows screen3 and loads proximaFase one
 * second later.
 */
using UnityEngine;
using System.Collections;

public class GMfinalCutscene : MonoBehaviour {

	public float tempo;
	
	public GameObject screen1;
	public GameObject screen2;
	public GameObject screen3;
	
	public GameObject music;
	
	public float desativaScreen1;
	
	public float passaFase;
	
	public int proximaFase;
	
	
	// Update is called once per frame
	void Update () {
		tempo += Time.deltaTime;
		
		if (tempo >= desativaScreen1) {
			screen1.SetActive (false);
			screen2.SetActive (true);
			
			music.SetActive(true);
		}
		
		if (tempo >= passaFase) {
			
			screen3.SetActive(true);
			
			// Every frame past passaFase starts another coroutine.
			StartCoroutine (NextLevel ());
		}
	}
	private IEnumerator NextLevel()
	{
		yield return new WaitForSeconds (1f);
		Application.LoadLevel (proximaFase);
	}
}
