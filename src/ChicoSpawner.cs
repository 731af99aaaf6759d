/*
 * Spawns the Chico prefab at this object's position and rotation every spawnarChico seconds.
 */
using UnityEngine;

public class ChicoSpawner : MonoBehaviour {

	public GameObject Chico;
	public float tempo;
	public float spawnarChico;

	void Start () {
	
	}
	
	void Update () {
		tempo += Time.deltaTime;

			if (tempo >= spawnarChico) {
				Instantiate(Chico, gameObject.transform.position, gameObject.transform.rotation);
			// Resetting to zero drops any overshoot, so each interval runs slightly longer than
			// spawnarChico.
			tempo = 0;
			}
	}
}
