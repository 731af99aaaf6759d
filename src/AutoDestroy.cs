/*
 * Destroys its game object about three seconds after its first Update.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
		Destroy(this.gameObject, 3);
	}
}
