/*
 * Sets gameprocess sound to the inverse of the toggle's value and saves it under Sound as 1 or 0.
 */
using UnityEngine;

public class soundtoggle : MonoBehaviour {
	
	public void OnClick()
	{
		gameprocess.Instance.sound=!GetComponent<UIToggle>().value;
		
		if(gameprocess.Instance.sound==true)
		{
			PlayerPrefs.SetInt("Sound", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Sound", 0);
		}
	}
}
