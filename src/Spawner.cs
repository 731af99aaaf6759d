/*
 * Instantiates objeto at this object's position and rotation each time tempo reaches tempoSpawnar.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {

	public GameObject objeto;

	public float tempo;
	public float tempoSpawnar;

	void Update () {

		tempo += Time.deltaTime;

		if (tempo >= tempoSpawnar) {
			Instantiate(objeto, transform.position, transform.rotation);
			tempo = 0;
		}
	}
}
