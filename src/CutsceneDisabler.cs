/*
 * Keeps the Boy out of cutscene mode for every frame in which hud is inactive.
 */
using UnityEngine;

public class CutsceneDisabler : MonoBehaviour {

	public GameObject hud;
	public Boy boy;
	
	void Start() {
	
	}
	
	void Update () {

		if (hud.activeInHierarchy == false) {
			boy.onCutscene = false;
		}
	}
}
