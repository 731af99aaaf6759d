/*
 * When the player touches the button, swaps in the pressed button object and makes the spike
 * trap's Rigidbody2D non-kinematic so physics moves it.
 */
using UnityEngine;

public class SpikesTrapButton : MonoBehaviour {

	public GameObject armadilhaEspinhos;
	public GameObject botãoNormal;
	public GameObject botãoPressionado;

	void OnTriggerEnter2D(Collider2D colisor){

		if (colisor.gameObject.tag == "Player") {
			botãoNormal.SetActive(false);
			botãoPressionado.SetActive(true);
			armadilhaEspinhos.GetComponent<Rigidbody2D>().isKinematic = false;
		}

	}
}
