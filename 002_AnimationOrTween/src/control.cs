using UnityEngine;

/// <summary>
/// Empty component; it adds no behaviour wherever it is attached.
/// </summary>
public class control : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
