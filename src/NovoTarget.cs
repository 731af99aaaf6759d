/*
 * Moves this transform upward at velocidade while ativou is set. Start clears ativou first.
 */
using UnityEngine;

public class NovoTarget : MonoBehaviour {

	public bool ativou;
	public float velocidade;

	void Start() {
		ativou = false;
	}

	void Update () {
		if (ativou) {
			transform.Translate (Vector3.up * velocidade * Time.deltaTime);
		}

	}
}
