/*
 * Stops Feddy when the object named Feddy enters. It clears walking and rightward movement, zeroes
 * the speed, restores the left-facing scale, and then removes this trigger.
 */
using UnityEngine;

public class FeddyPara : MonoBehaviour {

	private Feddy feddy;
	
	void Start() {
	
		feddy = FindObjectOfType<Feddy>();
	
	}
	
	void OnTriggerEnter2D(Collider2D other) {

	
		if (other.name == "Feddy") {
			feddy.andando = false;
			feddy.direita = false;
			feddy.velocidade = 0;
			feddy.transform.localScale = new Vector2(2f, 2f);
			Destroy(this.gameObject, 0.1f);
		}
		
	}
	
}
