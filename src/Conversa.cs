/*
 * Ends a cutscene after a fixed time: when tempo reaches duraçãoDesativar, the Boy leaves cutscene
 * mode and this object deactivates.
 */
using UnityEngine;

public class Conversa : MonoBehaviour {

	Boy boy;
	public float tempo;
	public float duraçãoDesativar;
	
	void Start() {
	
		boy = FindObjectOfType<Boy>();
	
	}
	
	void Update()
	{

		tempo += Time.deltaTime;

		if (tempo >= duraçãoDesativar) {
			boy.onCutscene = false;
			this.gameObject.SetActive(false);
		}

	}
}
