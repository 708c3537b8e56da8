/*
 * Which axis plane, all three axes, or none a random move uses.
 */
using UnityEngine;

public enum RandomMoveCoordinates
{
	None,XY,XZ,YZ,XYZ
}
