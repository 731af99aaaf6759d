using UnityEngine;

/// <summary>
/// Counts from when the camera looks at dadTarget; after voltaTarget the camera returns and after
/// screamOff the scream ends.
/// </summary>
public class BossCameraGM : MonoBehaviour {

	public Transform dadTarget; //in stage 1 camAnim target
	public Transform mainTarget; //in stage 1 camAnim Target
	
	//cam mudança de target
	public float tempo; //tempo antes do dad escapar
	public float voltaTarget; //tempo que volta o target da cam
	public Camera2DFollow cam; //script da cam - target

	public GameObject bossScream; //grito do dad
	public float screamOff; //tempo ate o grito terminar

	public bool tempoAtivo;
	
	// Update is called once per frame
	void Update () {
		if (tempoAtivo) {
			tempo += Time.deltaTime;
		}
		if (!tempoAtivo) {
			// Resets the clock while idle so every cutscene that CaixaTrigger starts times from
			// zero.
			tempo = 0;
		}

		if (cam.target == dadTarget) {
			tempoAtivo = true;
		}

		if (tempo >= voltaTarget) {
		
			cam.target = mainTarget;
		}
		// screamOff should be at least voltaTarget: this branch stops the clock, and if it comes
		// first the camera never returns.
		if (tempo >= screamOff) {
		
			bossScream.SetActive (false);
			tempoAtivo = false;
		}
	}
}
