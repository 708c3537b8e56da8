/*
 * Click handler that resumes the game through gameprocess.Instance.
 */
using UnityEngine;

public class resumebutton : MonoBehaviour {
	
	public void OnClick()
	{
		gameprocess.Instance.resume();
	}
}
