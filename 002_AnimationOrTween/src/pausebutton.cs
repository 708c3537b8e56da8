/*
 * Sends a click on its object to gameprocess's pause.
 */
using UnityEngine;

public class pausebutton : MonoBehaviour {
	
	public void OnClick(){
		gameprocess.Instance.pause();
	}
}
