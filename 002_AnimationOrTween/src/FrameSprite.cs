using UnityEngine;

/// <summary>
/// The joystick pad's direction frame, 1 to 8 clockwise from up.
/// </summary>
public class FrameSprite : MonoBehaviour {

	public int currentframe;
}
