using UnityEngine;

/// <summary>
/// Flying moth: the edge triggers set right or left, and it flies that way at velocidade.
/// </summary>
public class DemonMoth : MonoBehaviour {

	public float velocidade;
	public bool right;
	public bool left;

	void Update () {
		if (right) {
			transform.Translate (Vector2.right * velocidade * Time.deltaTime);
		}
		if (left) {
			transform.Translate (Vector2.left * velocidade * Time.deltaTime);
		}
	}
}
