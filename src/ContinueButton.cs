/*
 * On the Jump button or a call to Continue, hides Hud, shows conversa and phrases1, destroys
 * trigger, and then removes this object.
 */
using UnityEngine;

public class ContinueButton : MonoBehaviour {

	public GameObject Hud;
	public GameObject trigger;
	public GameObject conversa;
	public GameObject phrases1;
	
	void Update() {
	
		if (Input.GetButtonDown("Jump")) {
			Hud.SetActive(false);
			conversa.SetActive(true);
			phrases1.SetActive(true);
			Destroy(trigger);

			Destroy(this.gameObject, 0.1f);
		}
	
	}
	
	/// <summary>
	/// Does the same steps as the Jump branch in Update, and can be called from outside.
	/// </summary>
	public void Continue() {
		
		Hud.SetActive(false);
		conversa.SetActive(true);
		phrases1.SetActive(true);
		Destroy(trigger);

		Destroy(this.gameObject, 0.1f);
		
	}
}
