/*
 * Plays a trap animation after a delay. The player's touch starts a timer, and once it reaches
 * tempoParaCair the Animator on armadilha gets the attack trigger every frame.
 */
using UnityEngine;

public class ArmadilhaMandibula : MonoBehaviour
{

		public bool ativou;
		public float tempoParaCair;
		public float timer;
		public Transform armadilha;

		private Animator animator;


		void Start ()
		{
		
				animator = armadilha.GetComponent<Animator> ();
				

		
		}
	
		void Update ()
		{
				if (ativou) {
						timer += Time.deltaTime;
				}

				if (timer >= tempoParaCair) {
						animator.SetTrigger ("attack");
				}
		}

		void OnTriggerEnter2D (Collider2D colisor)
		{
				if (colisor.gameObject.tag == "Player") {
						ativou = true;
						
						// The trap is destroyed one second after the touch, and that also ends
						// this Update loop.
						Destroy(this.gameObject, 1f);
				}
		}
}
