/*
 * When the player enters, freezes the Boy by zeroing its speed and jump force, and shows HUD.
 */
using UnityEngine;

public class HUDactivation : MonoBehaviour {

	public GameObject HUD;
	public Boy boy;

	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{
			boy.velocidade = 0;
			boy.upForce = 0;
			HUD.SetActive(true);
			
		}
	}
}
