/*
 * Holds rock kinematic from the start, releases it to physics when the player enters, and then
 * removes this trigger.
 */
using UnityEngine;

public class RockTrigger : MonoBehaviour {

	public GameObject rock;
	
	void Start() {
		rock.GetComponent<Rigidbody2D>().isKinematic = true;
	}
	
	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Player")
		{
			rock.GetComponent<Rigidbody2D>().isKinematic = false;
			Destroy(this.gameObject, 0.1f);
		}
	}
}
