using UnityEngine;

public class PlatformFall : MonoBehaviour {

	public Transform plataforma;
	Animator animator;
	public AudioSource sfx;

	// Use this for initialization
	void Start () {
		animator = plataforma.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Fires on every Player entry, so re-entering replays the sound and sets the fall trigger
	/// again.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Player"){
			sfx.Play ();
			animator.SetTrigger ("fall");
		}
	}

}
