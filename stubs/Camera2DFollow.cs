// Stand-in for Camera2DFollow, the camera script of the engine maker's standard assets: each frame the
// camera's own x and y move to its target's (its z stays); no damping or look-ahead.
using UnityEngine;

public class Camera2DFollow : MonoBehaviour
{
	public Transform target;

	void Update()
	{
		if (target == null) return;
		transform.position = new Vector3(target.position.x, target.position.y, transform.position.z);
	}
}
