// Replacement for the NGUI widgets the game calls (NGUI is not available): a label's text, a
// sprite's alpha, a toggle that flips on a click, and the root's manual height.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public float alpha = 1f;
}

/// <summary>
/// Flips its value on a click; as the first component on its object, it does so before the other
/// OnClick handlers there run.
/// </summary>
public class UIToggle : MonoBehaviour
{
	public bool value;

	void OnClick()
	{
		value = !value;
	}
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 640;
}
