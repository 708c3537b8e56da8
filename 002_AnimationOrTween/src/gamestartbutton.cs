/*
 * OnClick switches the shared gameprocess Instance into ReadyMode and keeps no state of its own.
 */
using UnityEngine;

public class gamestartbutton : MonoBehaviour {
	
	public void OnClick(){
		gameprocess.Instance.setmode (gameprocess.GameStatus.ReadyMode);
	}
}
