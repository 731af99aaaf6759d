/*
 * On Jump or through Continue, closes Hud, restores the Boy's speed to 15 and jump force to 17,
 * and destroys trigger.
 */
using UnityEngine;

public class OtherContinue : MonoBehaviour {
	
	public GameObject Hud;
	public GameObject trigger;
	public Boy boy;
	
	void Update () {
		
		if (Input.GetButtonDown("Jump")) {
			Hud.SetActive(false);
			boy.velocidade = 15;
			boy.upForce = 17;
			Destroy(trigger);
		}
		
	}
	
	public void Continue() {
		
		Hud.SetActive(false);
		boy.velocidade = 15;
		boy.upForce = 17;
		Destroy(trigger);
		
	}
}
