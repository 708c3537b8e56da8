using UnityEngine;

public class cameraaspect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Camera cam=this.GetComponent<Camera>();
		Matrix4x4 proj=cam.projectionMatrix;
		// Vertical scale is reset to 1 before both axes are scaled by the same factor.
		proj.m11=1.0f;
		// Factor is 0.6 * width / height; a 1920x1080 landscape screen gives about 1.07.
		float wview= 0.6f/((float)Screen.height/Screen.width);
		Debug.Log("WW:"+wview);
		proj.m00*=wview;
		proj.m11*=wview;
		cam.projectionMatrix=proj;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
