/*
 * Cycles three animators on one clock: at atacar the clock wakes and both terra pieces attack, and
 * at voltar all three reset and tempo restarts.
 */
using UnityEngine;

public class RelogioMal : MonoBehaviour {

	public Transform relogio;
	public Transform terra1;
	public Transform terra2;
	Animator animator1;
	Animator animator2;
	Animator animator3;

	public float tempo;
	public float atacar;
	public float voltar;

	// Use this for initialization
	void Start () {
		animator1 = relogio.GetComponent<Animator> ();
		animator2 = terra1.GetComponent<Animator> ();
		animator3 = terra2.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {

		tempo += Time.deltaTime;
		
		if (tempo >= atacar) {
			
			animator1.SetBool ("awake", true);
			animator2.SetBool ("attack", true);
			animator3.SetBool ("attack", true);
		}

		// With atacar 2 and voltar 3, each three-second cycle shows one second of attack.
		if (tempo >= voltar) {
			
			animator1.SetBool ("awake", false);
			animator2.SetBool ("attack", false);
			animator3.SetBool ("attack", false);
			tempo = 0;
		}
	
}
}
