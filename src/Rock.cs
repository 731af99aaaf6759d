/*
 * Shows sfx while the rock's body is dynamic, and hides it once paraSfx seconds of dynamic time
 * have passed.
 */
using UnityEngine;

public class Rock : MonoBehaviour {

	public GameObject sfx;
	public float tempo;
	public float paraSfx;

	void Start ()
	{
	
	}

	void Update()
	{

		if (GetComponent<Rigidbody2D>().isKinematic == false) {
			sfx.SetActive(true);
			tempo += Time.deltaTime;
		}

		if (tempo >= paraSfx) {
			sfx.SetActive(false);
		}

	}





}
