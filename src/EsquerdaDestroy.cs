using UnityEngine;

/// <summary>
/// Left-edge trigger that turns the moth left and then slides itself down for veloZero seconds.
/// </summary>
public class EsquerdaDestroy : MonoBehaviour {

	public DemonMoth demonMoth;
	private bool descer;
	private float tempo;
	public float veloZero;

	void Update() {

		// tempo starts again when the moth hits, so the slide lasts veloZero seconds.
		tempo += Time.deltaTime;

		if (descer) {
			// 500 units per second, scaled by frame time.
			transform.Translate (Vector3.down * 500 * Time.deltaTime);
		}

		if (tempo >= veloZero) {
			descer = false;
		}
	}

	void OnTriggerEnter2D(Collider2D collisor) {

		if (collisor.tag == "Demon Moth") {

			demonMoth.right = false;
			demonMoth.left = true;

			descer = true;
			tempo = 0;
		}
	}
}
