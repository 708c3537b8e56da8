/*
 * Singleton input controller that turns a touch or a left-mouse drag into a virtual joystick axis
 * and tracks a press state for each on-screen button. OnEnable registers the first instance,
 * subscribes OnPress to every child of buttons and seeds keystatus with NonePress. FixedUpdate
 * starts pad control when a touch or click hits the UI-layer collider named "LeftBottom". While in
 * PadControl it places the pad at that start point and writes the clamped drag offset into
 * padaxis. LateUpdate moves Press to Pressing and Release to NonePress, so each of those states
 * lasts until the next LateUpdate.
 */
using UnityEngine;
using System.Collections.Generic;

public class gamecontrol : MonoBehaviour {

	static gamecontrol msInstance = null;
	public static gamecontrol Instance{get{return msInstance;}}

	public enum KeyStatus
	{
		NonePress,Press,Pressing,Release
	}
	public Transform buttons;
	public GameObject gamecontrolui;
	private bool _visible=true;
	public Vector2 padaxis=new Vector2(0.0f,0.0f);

	/// <summary>
	/// Keyed by button GameObject name, so the children of buttons need unique names or the Add in
	/// OnEnable throws.
	/// </summary>
	public Dictionary<string,KeyStatus> keystatus;

	public pad m_pad;

	void OnPress(GameObject obj, bool press)
	{
		if(press)
		{
			keystatus[obj.name]=KeyStatus.Press;
		}
		else
		{
			keystatus[obj.name]=KeyStatus.Release;
		}
	}
	
	void OnEnable () {
		if(msInstance==null)
		{
			msInstance=this;
			visible=true;
			
			keystatus=new Dictionary<string, KeyStatus>();
			
			foreach(Transform childbutton in buttons)
			{
				UIEventListener.Get(childbutton.gameObject).onPress+=OnPress;
				
				keystatus.Add(childbutton.name,KeyStatus.NonePress);
			}
		}

		// A touchid of -1 means no finger is tracked; this reset runs on every enable, not only
		// for the first instance.
		touchid = -1;
		controlstatus = ControlStatus.NoneControl;
	}
	
	public bool visible{
		get{return _visible;}
		set{_visible=value;}
	}
	
	public enum ControlStatus
	{
		NoneControl,
		PadControl,
		Interface
	}
	public ControlStatus controlstatus;
	
	Vector3 prevpos;
	public Camera uicamera;

	int touchid;
	
	void FixedUpdate () {

		// Radius, in UI units, that the knob offset is clamped to, which keeps each padaxis
		// component within -1 to 1.
		float maxlength = 16.0f;

		// Lazy lookup that needs uiroot.Instance to be set and to have a child named "Camera".
		if (uicamera == null)
		{
			uicamera = uiroot.Instance.transform.FindChild("Camera").GetComponent<Camera>();
		}

		// Cleared every step, so padaxis stays zero unless a drag is being processed below.
		padaxis = Vector2.zero;

		if(m_pad == null) {
			return;
		}

		if (controlstatus == ControlStatus.PadControl)
		{
			if (Input.touches.Length > 0)
			{
				foreach (Touch touch in Input.touches)
				{
					// Only the finger that started pad control moves the pad; any other touches
					// are ignored.
					if (touchid == touch.fingerId)
					{
						if(touch.phase==TouchPhase.Ended || touch.phase==TouchPhase.Canceled)
						{
							m_pad.GetComponent<pad>().isVisible=false;

							controlstatus=ControlStatus.NoneControl;
							touchid = -1;
						}
						else{
							m_pad.GetComponent<pad>().isVisible=true;
							
							Vector3 newpos=touch.position;
							// Converts screen pixels to UIRoot units; for example, a manualHeight
							// of 720 on a 1440-pixel screen gives 0.5.
							float scale=(float)uiroot.Instance.GetComponent<UIRoot>().manualHeight/(float)Screen.height;
							
							// Moves the origin from the screen's bottom-left to its centre, then
							// scales; a start point of (100,200) on a 1920x1080 screen becomes
							// (-860,-340) times scale.
							m_pad.transform.localPosition=new Vector3(prevpos.x-(Screen.width*0.5f),prevpos.y-(Screen.height*0.5f),prevpos.z)*scale;
							
							Vector3 diffpos=(newpos-prevpos)*scale;
							
							// Caps the XY offset at maxlength: (30,40) has length 50, so it
							// becomes (9.6,12.8), which gives a padaxis of (0.6,-0.8).
							if(Mathf.Sqrt(diffpos.x*diffpos.x+diffpos.y*diffpos.y)>maxlength)
							{
								diffpos.Normalize();
								diffpos*=maxlength;
							}
							
							m_pad.transform.FindChild("joystickSprite").localPosition=diffpos;
							
							padaxis=new Vector2(diffpos.x/maxlength,-diffpos.y/maxlength);
						}
					}
				}
			}
			else
			{
				// With no touches, a held left mouse button drives the pad the same way as the
				// tracked finger.
				touchid = -1;

				if(Input.GetMouseButton(0))
				{
					m_pad.GetComponent<pad>().isVisible=true;

					Vector3 newpos=Input.mousePosition;
					float scale=(float)uiroot.Instance.GetComponent<UIRoot>().manualHeight/(float)Screen.height;
					
					m_pad.transform.localPosition=new Vector3(prevpos.x-(Screen.width*0.5f),prevpos.y-(Screen.height*0.5f),prevpos.z)*scale;
					
					Vector3 diffpos=(newpos-prevpos)*scale;
					
					if(Mathf.Sqrt(diffpos.x*diffpos.x+diffpos.y*diffpos.y)>maxlength)
					{
						diffpos.Normalize();
						diffpos*=maxlength;
					}
					
					m_pad.transform.FindChild("joystickSprite").localPosition=diffpos;
					
					padaxis=new Vector2(diffpos.x/maxlength,-diffpos.y/maxlength);
				}
				else
				{
					// Releasing the mouse hides the pad and ends pad control.
					m_pad.GetComponent<pad>().isVisible=false;
					controlstatus=ControlStatus.NoneControl;
				}
			}
		}
		else
		{
			touchid = -1;
			//マルチタッチの場合
			if (Input.touches.Length > 0)
			{
				//全てのタッチを調べる
				foreach (Touch touch in Input.touches)
				{
					//タッチされたポジションから、レイを飛ばす
					Ray ray = uicamera.ScreenPointToRay(touch.position);
					RaycastHit hitInfo;
					//Rayの衝突判定
					if (Physics.Raycast(ray, out hitInfo, 1000f, 1 << LayerMask.NameToLayer("UI")))
					{
						// The first touch that lands on "LeftBottom" records the start point and
						// finger id; break stops the search after it.
						if (hitInfo.collider.name == "LeftBottom")
						{
							prevpos=touch.position;

							m_pad.GetComponent<pad>().isVisible=true;
							controlstatus=ControlStatus.PadControl;

							touchid = touch.fingerId;
							break;
						}
					}
				}
			}
			else
			{
				// The mouse path only starts control on the frame the button goes down and tracks
				// no finger id.
				if (Input.GetMouseButtonDown(0))
				{
					Ray ray = uicamera.ScreenPointToRay(Input.mousePosition);
					RaycastHit hitInfo;
					//Rayの衝突判定
					if (Physics.Raycast(ray, out hitInfo, 1000f, 1 << LayerMask.NameToLayer("UI")))
					{
						if (hitInfo.collider.name == "LeftBottom")
						{
							prevpos=Input.mousePosition;
							
							m_pad.GetComponent<pad>().isVisible=true;
							controlstatus=ControlStatus.PadControl;
						}
					}
				}
			}
		}
	}
	
	void LateUpdate () {
		// Keys are copied to a list first, so values can be reassigned without changing the
		// dictionary while it is being enumerated.
		List<string> keylist=new List<string>();
		
		foreach(string i in keystatus.Keys )
		{
			keylist.Add(i);
		}
		
		foreach(string i in keylist )
		{
			if(keystatus[i]==KeyStatus.Press)
			{
				keystatus[i]=KeyStatus.Pressing;
			}
			
			if(keystatus[i]==KeyStatus.Release)
			{
				keystatus[i]=KeyStatus.NonePress;
			}
		}
	}
}
