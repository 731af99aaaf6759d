using UnityEngine;
using System.Collections;

/// <summary>
/// Reloads the scene 2 seconds after Boy.dead; needs a Boy in the scene, or Start leaves player
/// null.
/// </summary>
public class GmW5 : MonoBehaviour {
	private Boy player;


	// Use this for initialization
	void Start () {
		player = FindObjectOfType<Boy> ();
	}
	
	// Update is called once per frame
	void Update () {
		// While dead is set, a coroutine starts every frame until the reload.
		if (player.dead) {
			
			StartCoroutine(PlayerDead());
		}
	
	}
	private IEnumerator PlayerDead()
	{
		yield return new WaitForSeconds (2f);
		Application.LoadLevel (Application.loadedLevel);
	}
}
