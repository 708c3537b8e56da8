/*
 * Seven fade modes: in, out or both, either immediately or after a collision.
 */
using UnityEngine;

public enum FadeInOutStatus
{
	In,
	Out,
	InOut,
	In_OutAfterCollision,
	InAfterCollision,
	OutAfterCollision,
	InOutAfterCollision,
}
