// Stand-in for the third-party RubberEffect squash effect on the ball's sprite: it keeps the point
// the squash pushes from, and reset takes it away. There is no mesh to deform.
using UnityEngine;

public class RubberEffect : MonoBehaviour
{
	public Vector3 intensity;
	public bool squashed;

	public void setIntensity(Vector3 point)
	{
		intensity = point;
		squashed = true;
	}

	public void reset()
	{
		intensity = Vector3.zero;
		squashed = false;
	}
}
