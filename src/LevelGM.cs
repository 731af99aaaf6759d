using UnityEngine;

/// <summary>
/// Wave timer: each moth object is switched on once tempo passes its own threshold in seconds.
/// </summary>
public class LevelGM : MonoBehaviour {

	public float tempo;
	public bool ativou;

	public float ativaMoth1;
	public GameObject moth1;
	public float ativaMoth2;
	public GameObject moth2;
	public float ativaMoth3;
	public GameObject moth3;
	public float ativaMoth4;
	public GameObject moth4;
	public float ativaMoth5;
	public GameObject moth5;
	public float ativaMoth6;
	public GameObject moth6;
	public float ativaMoth7;
	public GameObject moth7;
	float tempoAnterior = float.NegativeInfinity;

	// LevelStarter switches this object on, so the clock runs from then.
	void Start() {
		ativou = true;
	}
	
	void Update() {

		// tempo only advances while ativou is set, but any threshold at zero or below fires on the
		// first frame anyway.
		if (ativou) {
			tempo += Time.deltaTime;
		}
		// Each moth is switched on once, on the frame tempo passes its threshold, and then left
		// alone, so one that turned itself off stays off.
		if(tempo >= ativaMoth1 && tempoAnterior < ativaMoth1) {
			moth1.SetActive(true);
		}
		if (tempo >= ativaMoth2 && tempoAnterior < ativaMoth2) {
			moth2.SetActive(true);
		}
		if (tempo >= ativaMoth3 && tempoAnterior < ativaMoth3) {
			moth3.SetActive(true);
		}
		if (tempo >= ativaMoth4 && tempoAnterior < ativaMoth4) {
			moth4.SetActive(true);
		}
		if (tempo >= ativaMoth5 && tempoAnterior < ativaMoth5) {
			moth5.SetActive(true);
		}
		if (tempo >= ativaMoth6 && tempoAnterior < ativaMoth6) {
			moth6.SetActive(true);
		}
		if (tempo >= ativaMoth7 && tempoAnterior < ativaMoth7) {
			moth7.SetActive(true);
		}
		tempoAnterior = tempo;
	}
}
