using UnityEngine;

public class readygo : MonoBehaviour {

	/// <summary>
	/// Starts the match once the Ready/Go animation ends, and removes the prompt from the UI root.
	/// </summary>
	public void OnEndReadyGo()
	{
		gameprocess.Instance.m_status = gameprocess.GameStatus.GameMode;
		Destroy(uiroot.Instance.transform.FindChild("ReadyGo").gameObject);
	}
}
