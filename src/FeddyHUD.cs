/*
 * Starts a Feddy dialogue when the player enters: the Boy goes into cutscene mode, feddyHud shows,
 * conversa hides and a timer starts. When the timer reaches duraçãoDesativarFeddy, feddy is
 * deactivated and this object is destroyed.
 */
using UnityEngine;

public class FeddyHUD : MonoBehaviour {

	public GameObject feddyHud;
	public Boy boy;
	public GameObject conversa;
	public GameObject feddy;
	public float tempo;
	public float duraçãoDesativarFeddy;
	public bool time;
	
	void Update() {


		if (time) {
			tempo += Time.deltaTime;
		}

    if (tempo >= duraçãoDesativarFeddy) {
      feddy.SetActive(false);
      Destroy(this.gameObject, 0.2f);
    }

	}

	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{
			time = true;
			boy.onCutscene = true;
			feddyHud.SetActive(true);
			conversa.SetActive(false);
						
		}
	}
	
	
}
