/*
 * Registers the first enabled uiroot as the static Instance; later instances are ignored.
 */
using UnityEngine;

public class uiroot : MonoBehaviour {
	static uiroot msInstance=null;
	public static uiroot Instance{get{return msInstance;}}
	
	void OnEnable () {
		if(msInstance==null)
		{
			msInstance=this;
		}
	}
}
