/*
 * Destroys the "Title" child of the uiroot singleton when OnOutEndTitle is called.
 */
using UnityEngine;

public class title : MonoBehaviour {
	
	public void OnOutEndTitle()
	{
		Destroy(uiroot.Instance.transform.FindChild("Title").gameObject);
	}
}
