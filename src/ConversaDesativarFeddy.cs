/*
 * Times a conversation and Feddy's exit: separate thresholds end the Boy's cutscene mode, start
 * Feddy's fade-out, and remove the Feddy component.
 */
using UnityEngine;

public class ConversaDesativarFeddy : MonoBehaviour {

	Boy boy;
	public float tempo;
	public float duraçãoDesativar;
	public float duraçãoDesativarFeddy;
	public float duraçãoDesativarFeddy2;
	public Feddy feddy;
	
	void Start() {
	
		boy = FindObjectOfType<Boy>();
	
	}
	
	void Update()
	{

		tempo += Time.deltaTime;

		if (tempo >= duraçãoDesativar) {
			boy.onCutscene = false;
			// Deactivating stops later Updates, but the checks below still run in this frame.
			this.gameObject.SetActive(false);
		}
    if (tempo >= duraçãoDesativarFeddy) {
      feddy.fadeOut = true;
    }
    if (tempo >= duraçãoDesativarFeddy2) {
      // Destroy on a component removes only the Feddy script, not its game object.
      Destroy(feddy);
    }

	}
}
