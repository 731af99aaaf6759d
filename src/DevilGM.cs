using UnityEngine;

/// <summary>
/// Once ativa seconds pass after the start, the boy is swapped for the devil; before começa is set,
/// tempo stays 0, so ativa must be above 0.
/// </summary>
public class DevilGM : MonoBehaviour {

	public bool começa;

	public float tempo;
	public float ativa;


	public GameObject menino;
	public GameObject devilBoy;
	
	// Update is called once per frame
	void Update () {
		if (começa) {
			tempo += Time.deltaTime;
		}

		if (tempo >= ativa) {
			menino.SetActive(false);
			
			devilBoy.SetActive(true);
		}
	
	}
}
