using UnityEngine;

/// <summary>
/// Loads proximaFase once passaFase seconds have gone by; the load repeats on every frame until the
/// scene changes.
/// </summary>
public class CreditosGM : MonoBehaviour {

	public float tempo;
	public float passaFase;
	
	public int proximaFase;

	// Update is called once per frame
	void Update () {
		tempo += Time.deltaTime;
		
		if (tempo >= passaFase) {
			Application.LoadLevel (proximaFase);
		}
	}
}
