/*
 * Playback direction options, reverse and forward signed as -1 and 1 around toggle.
 */
using UnityEngine;

namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
