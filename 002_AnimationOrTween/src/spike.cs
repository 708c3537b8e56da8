using UnityEngine;

/// <summary>
/// Holds the ball while it is inside this trigger and clears it when it leaves.
/// </summary>
public class spike : MonoBehaviour {

	public GameObject ball;

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.GetComponent<ball>()!=null)
		{
			ball=col.gameObject;
		}
	}
	
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.GetComponent<ball>()!=null)
		{
			ball=null;
		}
	}
	// Use this for initialization
	void Start () {
		ball=null;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
