/*
 * Leaves the game screen by destroying the in-game object and any ReadyGo prompt, then fades
 * Back's alpha from 0.5 to 1 over 0.5 s with time scale restored to 1, and calls exitgamemode when
 * the fade finishes.
 */
using UnityEngine;

public class exitbutton : MonoBehaviour {

	public void OnClick(){

		if (gameprocess.Instance.ingameobj != null) {
			Destroy(gameprocess.Instance.ingameobj);
				}

		if( uiroot.Instance.transform.FindChild("ReadyGo")!=null){
			Destroy(uiroot.Instance.transform.FindChild("ReadyGo").gameObject);
		}
		uiroot.Instance.transform.FindChild("Back").gameObject.SetActive(true);
		uiroot.Instance.transform.FindChild("Back").gameObject.AddComponent<TweenAlpha>();
		TweenAlpha tweenalpha = uiroot.Instance.transform.FindChild("Back").gameObject.GetComponent<TweenAlpha>();
		tweenalpha.duration = 0.5f;
		tweenalpha.from = 0.5f;
		tweenalpha.to = 1;
		Time.timeScale = 1;
		EventDelegate.Add(tweenalpha.onFinished, gameprocess.Instance.exitgamemode);
	}
}
