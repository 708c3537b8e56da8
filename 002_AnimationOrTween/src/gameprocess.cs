/*
 * Runs a two-player ball game as a single scene-wide controller that moves through title,
 * character select, fade-in, play and result states, and also covers scoring and a networked mode.
 * Update starts fades and dispatches on m_status, then applies player keys and advances one
 * simulation step of ball and players, while LateUpdate times the pause after each point and the
 * result screen. Screen changes are chained through tween callbacks: setmode(ReadyMode) fades Back
 * in and calls settinggame, which rebuilds the players and sets fadeendflag; Update then fades
 * Back out and fadeend builds the in-game HUD. In networked play the owner broadcasts numbered
 * snapshots through Networker, and the other side sends its keys and applies the snapshot whose
 * number matches synccount.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using System.Security.Cryptography;
using SpringCat.NET.Wave;

/// <summary>
/// Reached through the static Instance property; only the first enabled instance registers itself
/// and builds effectlist, which Start fills and so relies on OnEnable running before it.
/// </summary>
public class gameprocess : MonoBehaviour {
	/// <summary>
	/// Set only while still null, so any later enabled copy leaves this reference unchanged and
	/// skips initialization.
	/// </summary>
	static gameprocess msInstance = null;
	public enum GameStatus
	{
		/// <summary>
		/// Update and LateUpdate both branch on these values; ReadyMode, Pause and BacktoTitle stop
		/// LateUpdate, and ReadyMode also stops the simulation in Update.
		/// </summary>
		Title, SelectCharacter, Menu,Pause, Resume, ReadyMode, GameMode, GameResultMode,BacktoTitle,WaitOtherPlayer
	}

	/// <summary>
	/// True from the moment a point is scored until LateUpdate ends the pause, and during that
	/// window setscoreflag returns at once, so a point counts once.
	/// </summary>
	public bool scoregetflag;
	/// <summary>
	/// Two entries indexed by side, 0 for left and 1 for right, matching winner and getwinnername.
	/// </summary>
	public int[] score;
	/// <summary>
	/// Seconds since the last point, summed in LateUpdate; on the result screen a click is accepted
	/// only once this passes 3.
	/// </summary>
	float m_time;

	/// <summary>
	/// Maps resource names to effect prefabs loaded in Start; the prefabs are only loaded there,
	/// not instantiated.
	/// </summary>
	public Dictionary<string,GameObject> effectlist;

	public GameObject leftpad, rightbutton;
	public bool m_owner;

	/// <summary>
	/// Side index of the last point's winner; besides scoring, it picks which side the ball
	/// respawns over in resetplay and which result banner is shown.
	/// </summary>
	int winner;
	public int framecount;
	public float time;
	/// <summary>
	/// Step size added to prevtime each frame; 0.04 in normal play, raised to 0.16 after a point in
	/// GameMode and put back by resetplay.
	/// </summary>
	public float playtime;
	public float speed;
	float prevtime;
	/// <summary>
	/// Frame sequence number: the owner stamps each snapshot with it and counts up, and the other
	/// side only applies the snapshot whose number equals its own count.
	/// </summary>
	public uint synccount;
	public player[] m_players;
	public ball m_ball;
	public bool sendreadypack;

	public bool sound;
	public GameStatus m_status;
	/// <summary>
	/// 0 arms the timed reset in LateUpdate; once set to 1, later pauses end on the next LateUpdate
	/// without a reset until setscoreflag sets 0 again.
	/// </summary>
	int fadeflag;
	/// <summary>
	/// Set when a point outside GameMode reaches the score limit; cleared at the start of each
	/// point and by settitlemode.
	/// </summary>
	public bool demogameoverflag;

	/// <summary>
	/// While true, updatemultiplay makes a non-owner run the simulation locally instead of waiting
	/// for a snapshot.
	/// </summary>
	public bool getscorepacket;
	public UILabel scoreboard;
	/// <summary>
	/// Seconds since the point, separate from m_time because the result screen sets it back to 0
	/// every time the win effect repeats.
	/// </summary>
	float scoreflagtime;

	/// <summary>
	/// Index into characternames for each side, [0] left and [1] right; Start picks [1] at random
	/// from 0 to 3.
	/// </summary>
	public int[] selectedcharacter;

	/// <summary>
	/// Gate that alternates input and simulation: processplayinput sets it after applying keys and
	/// returns while it is set, and updatemultiplay clears it after a step and, on a non-owner,
	/// waits for it.
	/// </summary>
	bool m_inputcheck;
	/// <summary>
	/// Horizontal serve offset; resetplay places the ball at minus this when the left side won the
	/// point and plus this when the right side did.
	/// </summary>
	float startballposition;

	public static gameprocess Instance {
		get {
			return msInstance;
		}
	}

	/// <summary>
	/// Any stored Sound value other than 0 counts as on; when the key is missing it defaults to on
	/// and writes 1, so later reads find a value.
	/// </summary>
	void OnEnable()
	{
		if (msInstance == null) {
			fadeendflag = false;
			msInstance = this;

			effectlist = new Dictionary<string, GameObject>();

			if(PlayerPrefs.HasKey("Sound"))
			{
				if (PlayerPrefs.GetInt("Sound") == 0)
				{
					sound=false;
				}
				else
				{
					sound=true;
				}
			}
			else
			{
				sound=true;
				PlayerPrefs.SetInt("Sound",1);
			}
			// The second argument turns the Unity Ads test mode off.
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		}
	}

	/// <summary>
	/// Any winner other than 0 reads as Right.
	/// </summary>
	public string getwinnername()
	{
		if (winner == 0)
			return "Left";
		else
			return "Right";
	}
	public void setwinner(int win)
	{
		winner = win;
	}
	public int getwinner()
	{
		return winner;
	}
	/// <summary>
	/// Records a point for the side already stored in winner, so setwinner must come first; the
	/// score limit is 15. For example, a GameMode score of 5:3 with winner 0 becomes 6:3 and arms
	/// the 3-second reset, while 14:3 becomes 15:3 and opens the result screen instead.
	/// </summary>
	public void setscoreflag()
	{
		int scorelimit = 15;

		if (scoregetflag == true)
			return;
		scoreflagtime = 0;
		demogameoverflag = false;
		getscorepacket = false;
		scoregetflag = true;
		
		// winner must be 0 or 1, or this indexes outside the two-entry score array.
		score[winner]++;
		for(int i=0;i<2;i++)
			m_players[i].reset();
		// NGUI color tags give each side's number its own color in the label.
		scoreboard.text = "[98F1F9]" + score[0] + "[FFFFFF]:[F46A89]" + score[1];

		// Only a regular GameMode point below the limit arms the timed reset; outside GameMode
		// fadeflag keeps its earlier value.
		if (m_status == GameStatus.GameMode && score[winner] < scorelimit)
			fadeflag=0;
		m_time=0;
		// The post-point step is four times the normal 0.04, but only in GameMode; other states
		// set it straight back to 0.04 below.
		gameprocess.Instance.playtime = 0.16f;
		if(m_status != GameStatus.GameMode)
		{
			gameprocess.Instance.playtime = 0.04f;
			if (score[winner] >= scorelimit)
			{
				demogameoverflag =true;
			}
		}
		else if (score[winner] >= scorelimit && m_status == GameStatus.GameMode)
		{
			// Switching to GameResultMode makes LateUpdate run its result-screen branch instead of
			// the timed reset.
			m_status = GameStatus.GameResultMode;

			// Slides the on-screen buttons away over 0.25 s; PadOut then destroys the whole HUD
			// when the tween finishes.
			TweenPosition tp = ingameobj.transform.FindChild ("RightBottom/buttons").gameObject.AddComponent<TweenPosition> ();
			tp.duration = 0.25f;
			tp.from = new Vector3 (-216, 136f, 0);
			tp.to = new Vector3(311,-181,0);
			EventDelegate.Add(tp.onFinished,PadOut);

			gameprocess.Instance.playtime = 0.04f;
			
			for(int i=0;i<2;i++)
				m_players[i].checkendframe = false;
			
			// A left-side win shows the win banner and a win effect that is destroyed after 2
			// seconds, which LateUpdate repeats; a right-side win shows the lost banner, so the
			// left side is treated as the local player.
			if (winner == 0)
			{
				GameObject obj = Instantiate(Resources.Load("ui/win") as GameObject) as GameObject;
				obj.transform.parent =uiroot.Instance.transform;
				obj.transform.localPosition = Vector3.zero;
				obj.transform.localScale = Vector3.one;
				// Named so that LateUpdate can find this banner and destroy it when the player
				// leaves the result screen.
				obj.name = "judge";

				Destroy(Instantiate(Resources.Load("win") as GameObject) as GameObject, 2);
			}
			else
			{

				GameObject obj = Instantiate(Resources.Load("ui/Lost") as GameObject) as GameObject;
				obj.transform.parent =uiroot.Instance.transform;
				obj.transform.localPosition = Vector3.zero;
				obj.transform.localScale = Vector3.one;
				obj.name = "judge";
			}
		}
		getscorepacket=false;
	}
	/// <summary>
	/// Removes the fade tween and hides Back before returning to character select, then puts the
	/// ball and players back in serve position.
	/// </summary>
	public void exitgamemode()
	{

		Destroy(uiroot.Instance.transform.FindChild("Back").gameObject.GetComponent<TweenAlpha> ());
		uiroot.Instance.transform.FindChild("Back").gameObject.SetActive (false);
		setmode (GameStatus.SelectCharacter);
		resetplay ();
	}
	/// <summary>
	/// Runs when Back has faded fully in, either after ReadyMode is chosen or after the result
	/// screen. From ReadyMode it shows an ad if one is ready, removes the select screen and swaps
	/// both players for the chosen characters; from any other state it reopens character select.
	/// Setting fadeendflag makes the next Update start the fade-out.
	/// </summary>
	public void settinggame()
	{
		// Removing the finished tween keeps the next TweenAlpha added to Back as the only one, so
		// GetComponent finds the new tween and not this old one.
		Destroy(uiroot.Instance.transform.FindChild("Back").gameObject.GetComponent<TweenAlpha> ());
		resetscore ();
		scoregetflag = false;
		if(m_status == GameStatus.ReadyMode)
		{
			if (Advertisement.isReady())
			{
				Advertisement.Show();
			}
			Destroy (uiroot.Instance.transform.FindChild ("SelectCharacterUI").gameObject);
			Destroy (selectcharacterobject);
			for (int i = 0; i < 2; i++) {
				Destroy(m_players[i].gameObject);
				GameObject obj = Instantiate(Resources.Load("character/"+characternames[selectedcharacter[i]]) as GameObject) as GameObject;
				m_players[i] = obj.GetComponent<player>();
				// The loop index doubles as the side, 0 for left and 1 for right.
				m_players[i].m_position = (player.Position)i;
				m_players[i].m_playertype = player.PlayerType.Player;
				if(i == 1)
				{
					// Mirrors the right-hand character to face left: the model is turned -90
					// degrees around y, and each collider center and target point has its x
					// negated, so a center at x 0.3 moves to -0.3.
					m_players[i].transform.FindChild("model").localRotation = Quaternion.Euler (new Vector3(0,-90,0));
					Vector3 newcenter = m_players[i].transform.FindChild("landcrash").GetComponent<BoxCollider>().center;
					m_players[i].transform.FindChild("landcrash").GetComponent<BoxCollider>().center = new Vector3(-newcenter.x,newcenter.y,newcenter.z);
					newcenter = m_players[i].transform.FindChild("jumpcrash").GetComponent<BoxCollider>().center;
					m_players[i].transform.FindChild("jumpcrash").GetComponent<BoxCollider>().center = new Vector3(-newcenter.x,newcenter.y,newcenter.z);
					m_players[i].transform.FindChild("targetpointleft").localPosition = new Vector3(-m_players[i].transform.FindChild("targetpointleft").localPosition.x,m_players[i].transform.FindChild("targetpointleft").localPosition.y,m_players[i].transform.FindChild("targetpointleft").localPosition.z);
					m_players[i].transform.FindChild("targetpointright").localPosition = new Vector3(-m_players[i].transform.FindChild("targetpointright").localPosition.x,m_players[i].transform.FindChild("targetpointright").localPosition.y,m_players[i].transform.FindChild("targetpointright").localPosition.z);
				}
			}
		}
		else
		{
			setmode(GameStatus.SelectCharacter);
		}
		fadeendflag = true;

		resetplay ();
	}
	/// <summary>
	/// Runs when the HUD buttons finish sliding in; removing their tween lets setscoreflag add a
	/// fresh TweenPosition for the slide-out.
	/// </summary>
	public void PadIn()
	{
		Destroy(ingameobj.transform.FindChild ("RightBottom/buttons").GetComponent<TweenPosition> ());
	}
	/// <summary>
	/// Runs when the slide-out ends; clearing the reference lets fadeend build a new HUD later.
	/// </summary>
	public void PadOut()
	{
		Destroy (ingameobj);
		ingameobj = null;
	}
	/// <summary>
	/// Runs when Back has faded out; in ReadyMode or GameMode it builds the HUD and the ReadyGo
	/// prefab under the UI root.
	/// </summary>
	public void fadeend()
	{
		Destroy(uiroot.Instance.transform.FindChild("Back").gameObject.GetComponent<TweenAlpha> ());
		uiroot.Instance.transform.FindChild("Back").gameObject.SetActive (false);

		if (m_status == GameStatus.ReadyMode || m_status == GameStatus.GameMode) 
		{
			ingameobj = Instantiate (Resources.Load ("ui/ingame")as GameObject) as GameObject;
			// Removing "(Clone)" lets paths such as "ingame/Pause" in pause and resume find this
			// object by name.
			ingameobj.name = ingameobj.name.Replace("(Clone)",string.Empty);
			ingameobj.transform.parent = uiroot.Instance.transform;
			ingameobj.transform.localScale = Vector3.one;
			ingameobj.transform.localPosition = Vector3.zero;
			EventDelegate.Add(ingameobj.transform.FindChild("RightBottom/buttons").GetComponent<TweenPosition>().onFinished,PadIn);
			GameObject readygo = Instantiate (Resources.Load ("ui/ReadyGo") as GameObject) as GameObject;
			readygo.name = readygo.name.Replace("(Clone)",string.Empty);
			readygo.transform.parent = uiroot.Instance.transform;
			readygo.transform.localScale = Vector3.one;
			readygo.transform.localPosition = Vector3.zero;
		}
	}
	
	/// <summary>
	/// Replaces the shader on every material of each skinned and plain mesh renderer under obj;
	/// reading renderer.materials gives each renderer its own material copies, so other objects
	/// sharing the asset keep their shader.
	/// </summary>
	public void setshader(GameObject obj,string shadername)
	{
		SkinnedMeshRenderer[] renders;
		
		
		renders = obj.GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach(SkinnedMeshRenderer render in renders)
		{
			foreach(Material mt in render.materials)
			{
				mt.shader = Shader.Find(shadername);
			}
		}
		
		MeshRenderer[] meshrenders;
		
		meshrenders = obj.GetComponentsInChildren<MeshRenderer>();
		foreach(MeshRenderer render in meshrenders)
		{
			foreach(Material mt in render.materials)
			{
				mt.shader= Shader.Find(shadername);
			}
		}
	}
	/// <summary>
	/// Builds the screen for Title or SelectCharacter, or starts the Back fade-in for ReadyMode;
	/// any other status only sets m_status, which happens after the switch, so the code above still
	/// sees the previous status.
	/// </summary>
	public void setmode(GameStatus status)
	{
		switch (status)
		{
		case GameStatus.Title:
		{
			GameObject title = Resources.Load("ui/Title") as GameObject;
			title = Instantiate(title) as GameObject;
			title.name = title.name.Replace("(Clone)", string.Empty);

			title.transform.parent = uiroot.Instance.transform;
			title.transform.localScale = Vector3.one;
			title.transform.localPosition = Vector3.zero;
		}
			break;
		case GameStatus.SelectCharacter:
		{
			GameObject selectcharacterui = Resources.Load ("ui/SelectCharacterUI") as GameObject;
			selectcharacterui = Instantiate (selectcharacterui)as GameObject;
			selectcharacterui.name = selectcharacterui.name.Replace ("(Clone)", string.Empty);
			
			selectcharacterui.transform.parent = uiroot.Instance.transform;
			selectcharacterui.transform.localScale = Vector3.one;
			selectcharacterui.transform.localPosition = Vector3.zero;
			// Kept in a field so that UpdateSelectCharacter can reach its camera and children and
			// settinggame can destroy it.
			selectcharacterobject =  Resources.Load ("ui/SelectCharacter") as GameObject;
			selectcharacterobject = Instantiate (selectcharacterobject) as GameObject;
			selectcharacterobject.name = selectcharacterobject.name.Replace ("(Clone)", string.Empty);
			selectcharacterobject.transform.position = new Vector3(0,0,-40);
			
			// Makes the left slot the one being edited each time the select screen opens.
			currentselectedtype = 0;
			// Hides the four selection markers, then shows only the marker for the left slot's
			// character.
			for(int i=0;i<4;i++)
			{
				selectcharacterobject.transform.FindChild("characters/"+characternames[i]+"/hexselect").gameObject.SetActive(false);
				
			}
			selectcharacterobject.transform.FindChild("characters/"+characternames[selectedcharacter[0]]+"/hexselect").gameObject.SetActive(true);
			
			// Shows only the chosen character's model on each side of the lobby.
			for(int i=0;i<4;i++)
			{
				if(selectedcharacter[0] == i)
					selectcharacterobject.transform.FindChild("LobbyLeft/modelposition/" + characternames [i]).gameObject.SetActive (true);
				else
					selectcharacterobject.transform.FindChild("LobbyLeft/modelposition/" + characternames [i]).gameObject.SetActive (false);
			}
			for(int i=0;i<4;i++)
			{
				if(selectedcharacter[1] == i)
					selectcharacterobject.transform.FindChild("LobbyRight/modelposition/" + characternames [i]).gameObject.SetActive (true);
				else
					selectcharacterobject.transform.FindChild("LobbyRight/modelposition/" + characternames [i]).gameObject.SetActive (false);
			}
			
			// The outline shader marks the side whose character clicks will change.
			if(currentselectedtype == 0)// 왼쪽 캐릭터는 플레이어
			{
				setshader(selectcharacterobject.transform.FindChild("LobbyLeft/modelposition/" + characternames [selectedcharacter[0]]).gameObject,"Character/DefaultShader-outline");
				setshader(selectcharacterobject.transform.FindChild("LobbyRight/modelposition/" + characternames [selectedcharacter[1]]).gameObject,"Character/DefaultShader");
			}
			else
			{
				setshader(selectcharacterobject.transform.FindChild("LobbyLeft/modelposition/" + characternames [selectedcharacter[0]]).gameObject,"Character/DefaultShader");
				setshader(selectcharacterobject.transform.FindChild("LobbyRight/modelposition/" + characternames [selectedcharacter[1]]).gameObject,"Character/DefaultShader-outline");
			}
			// Shows the CPU difficulty enum name and both chosen characters' names.
			uiroot.Instance.transform.FindChild("SelectCharacterUI/BottomRight/CPU").GetComponent<UILabel>().text = "CPU - " + enemydiffcult.ToString();
			uiroot.Instance.transform.FindChild("SelectCharacterUI/BottomLeft/PLAYER").GetComponent<UILabel>().text = characternames[selectedcharacter[0]];
			uiroot.Instance.transform.FindChild("SelectCharacterUI/BottomRight/Animal").GetComponent<UILabel>().text = characternames[selectedcharacter[1]];
		}
			break;
		case GameStatus.ReadyMode:
		{
			// Fades Back from transparent to opaque over 0.5 s and calls settinggame when the fade
			// ends.
			uiroot.Instance.transform.FindChild("Back").gameObject.SetActive(true);
			uiroot.Instance.transform.FindChild("Back").gameObject.AddComponent<TweenAlpha>();
			TweenAlpha ta = uiroot.Instance.transform.FindChild("Back").gameObject.GetComponent<TweenAlpha>();
			ta.duration=0.5f;
			ta.from = 0;
			ta.to = 1;
			EventDelegate.Add(ta.onFinished, new EventDelegate.Callback(settinggame));
		}
			break;
		}
		m_status = status;
	}
	
	
	/// <summary>
	/// Sets up a demo match at start: both sides get random characters and, since the status is
	/// Title, resetplay makes both of them Ai.
	/// </summary>
	void Start () {
		characternames = new string[4]{"dog","cat","turtle","owl"};
		startballposition = 1.2f;
		score = new int[2];
		score [0] = 0;
		score [1] = 0;
		scoregetflag = false;
		setmode (GameStatus.Title);
		demogameoverflag = false;
		m_owner = false;
		selectedcharacter = new int[2];
		selectedcharacter[0] = 0;
		// Range with int bounds excludes the top value, so this picks from 0 to 3, one index per
		// character name.
		selectedcharacter[1] = UnityEngine.Random.Range (0, 4);
		time = 0;
		framecount = 0;
		playtime = 0.04f;
		speed = 1;
		// Caps the frame rate at 30 and keeps the game updating while the window is not focused.
		Application.targetFrameRate = 30;
		Application.runInBackground = true;
		prevtime = Time.time;
		m_inputcheck = false;
		effectlist.Add("Ripples",Resources.Load("Ripples") as GameObject);
		effectlist.Add("groundhit", Resources.Load("groundhit") as GameObject);
		effectlist.Add("slidingeffect",Resources.Load("slidingeffect") as GameObject);
		effectlist.Add("Puff",Resources.Load("Puff") as GameObject);
		effectlist.Add("jumpup",Resources.Load("jumpup") as GameObject);
		effectlist.Add("slash",Resources.Load("slash") as GameObject);
		effectlist.Add("spikeeffect",Resources.Load("spikeeffect") as GameObject);
		effectlist.Add("Bubble",Resources.Load("Bubble") as GameObject);
		effectlist.Add("hit",Resources.Load("hit") as GameObject);
		effectlist.Add("hitspike",Resources.Load("hitspike") as GameObject);
		for(int i=0;i < 2 ;i++)
		{
			// Replaces the player objects placed in the scene with character prefab instances.
			Destroy(m_players[i].gameObject);
			GameObject obj = Instantiate(Resources.Load("character/"+characternames[UnityEngine.Random.Range(0,4)]) as GameObject) as GameObject;
			m_players[i] = obj.GetComponent<player>();

			m_players[i].m_position = (player.Position)i;
			// The seed is reset after each pick, so the right side's character and all later
			// Random draws repeat the same way from run to run.
			UnityEngine.Random.seed = i * 10000;
			if(i==1)
			{
				// Same mirroring as in settinggame, without the target points.
				m_players[i].transform.FindChild("model").localRotation = Quaternion.Euler (new Vector3(0,-90,0));
				Vector3 newcenter = m_players[i].transform.FindChild("landcrash").GetComponent<BoxCollider>().center;
				m_players[i].transform.FindChild("landcrash").GetComponent<BoxCollider>().center = new Vector3(-newcenter.x,newcenter.y,newcenter.z);
				newcenter = m_players[i].transform.FindChild("jumpcrash").GetComponent<BoxCollider>().center;
				m_players[i].transform.FindChild("jumpcrash").GetComponent<BoxCollider>().center = new Vector3(-newcenter.x,newcenter.y,newcenter.z);
			}
		}
		resetplay ();
	}
	
	/// <summary>
	/// In GameMode, applies the newest received key message to the right player, drops any older
	/// ones, and lets both players read their keys once before the next simulation step.
	/// </summary>
	void processplayinput()
	{
		if (m_inputcheck == true)
			return;
		if (m_status == GameStatus.GameMode) {
						if (inputmsg.Count > 0) {
								// Only the last message is read, so when several arrive between
								// steps only the newest key states take effect.
								SENDINFO recv = (SENDINFO)inputmsg [inputmsg.Count - 1];
								CommonStruct.keyinfo[] recvkey = recv.GetKey ();
			
								foreach (CommonStruct.keyinfo ptr in recvkey) {
										m_players[1].keys[(int)ptr.GetKey()] = (int)ptr.GetStatus ();
								}
								inputmsg.Clear ();
						}
						foreach (player ptr in m_players) {
								ptr.processinput ();
						}
						m_inputcheck = true;
				}
	}

	/// <summary>
	/// Advances one networked step. When not in GameMode, when owning the match, or during a point
	/// pause, it simulates locally, and the owner also broadcasts a snapshot unless a point is
	/// being scored. Otherwise it waits for input to be processed and for the snapshot numbered
	/// synccount; with no match it returns and retries on the next call.
	/// </summary>
	void updatemultiplay()
	{
		if (m_status != GameStatus.GameMode || m_owner || getscorepacket || scoregetflag) {
			m_ball.process();
			foreach (player ptr in m_players) {
				ptr.process();
			}
			// Ball, then players, then the landing check: the same step order as updatesingle.
			m_ball.processballland();

			
			
			// Lets processplayinput apply the next batch of keys.
			m_inputcheck = false;
			if (m_owner) {
				if(scoregetflag == false)
				{
					SENDALLINFO send = new SENDALLINFO ();
					for (int i = 0; i < 2; i++) {
						CommonStruct.playerinfo info = new CommonStruct.playerinfo ();
						info.SetX (m_players [i].transform.position.x);
						info.SetY (m_players [i].transform.position.y);
					
					
						info.SetFrame (m_players [i].frame);
						if (m_players [i].m_slide == true)
							info.SetSlide (1);
						else
							info.SetSlide (0);
						if (m_players [i].m_spike == true)
							info.SetSpike (1);
						else
							info.SetSpike (0);
						info.SetSlideindex ((byte)m_players [i].m_slideindex);
					
						info.SetSlidingdir ((byte)m_players [i].m_slidedir);
					
						send.AddPlayer (info);
					
					}
				
					// For example, an owner at count 7 sends snapshot 7 and then moves to 8.
					send.SetSynccount (synccount);

					CommonStruct.ballinfo binfo = new CommonStruct.ballinfo ();
					binfo.SetBallx (m_ball.transform.position.x);
					binfo.SetBally (m_ball.transform.position.y);
					binfo.SetMovingx (m_ball.moving.x);
					binfo.SetMovingy (m_ball.moving.y);
					binfo.SetChile (m_ball.chile);
					send.SetBall (binfo);

					Networker.Instance.Send (send);
				}
				// Counts up even when no snapshot is sent during the point pause.
				synccount++;
			}
			
		} else {
						if (m_inputcheck == false)
								return;
						SpringCat.NET.Wave.IObjectBase ptr = getsendallinfo (synccount);
						if (ptr != null) {
			
							if (ptr.RuntimeTypeInfo ().Id == SENDALLINFO.StaticTypeInfo ().Id) {
								SENDALLINFO recv = (SENDALLINFO)ptr;
								Debug.Log ("CurrnetSync:" + synccount);
								Debug.Log ("GetSync:" + recv.GetSynccount ());
								int i;
								for (i = 0; i < 2; i++) {
				
									CommonStruct.playerinfo info = recv.GetPlayer (i);
									// Only x and y travel in the snapshot; each object keeps its
									// local z.
									m_players [i].transform.position = new Vector3 (info.GetX (), info.GetY (), m_players [i].transform.position.z);
									m_players [i].frame = info.GetFrame ();
									if (info.GetSlide () == 1)
										m_players [i].m_slide = true;
									else
										m_players [i].m_slide = false;
									if (info.GetSpike () == 1)
										m_players [i].m_spike = true;
									else
										m_players [i].m_spike = false;
									m_players [i].m_slideindex = (int)info.GetSlideindex ();
					
									m_players [i].m_slidedir = info.GetSlidingdir ();
					
									// Shows the received animation frame at once.
									m_players [i].viewframe ();
								}
								CommonStruct.ballinfo binfo = recv.GetBall ();
								m_ball.moving = new Vector2 (binfo.GetMovingx (), binfo.GetMovingy ());
								m_ball.chile = binfo.GetChile ();
								m_ball.transform.position = new Vector3 (binfo.GetBallx (), binfo.GetBally (), m_ball.transform.position.z);
			
							}
							// After the snapshot is applied, the same step is also simulated
							// locally on top of it.
							m_ball.process();
							foreach (player ptr2 in m_players) {
								ptr2.process();
							}
							m_ball.processballland();

							// Removed only after it is used, so an unmatched snapshot stays queued
							// until its number comes up.
							gamemsg.Remove(ptr);
							synccount++;
							m_inputcheck = false;
						}
					}
	}

	/// <summary>
	/// One local step of ball, players and landing check.
	/// </summary>
	void updatesingle()
	{
		m_ball.process();
		foreach (player ptr in m_players) {
			ptr.process();
		}
		m_ball.processballland();
	}

	/// <summary>
	/// Only a connected non-owner sends, and it sends the right player's keys; on the owner,
	/// processplayinput applies them to that same player.
	/// </summary>
	void sendkey()
	{
		if (Networker.Instance.isConnected == true && !Instance.m_owner) {
						SENDINFO info = new SENDINFO ();


						// Slots 0 to 3 are always sent with their current status.
						for (int i = 0; i < 4; i++) {
								CommonStruct.keyinfo temp = new CommonStruct.keyinfo ();
								temp.SetKey ((byte)i);
								temp.SetStatus ((byte)m_players [1].keys [i]);
								info.AddKey (temp);
						}
						// Jump is sent only when it is pressed, while the four direction keys are
						// always sent with their state.
						if (m_players[1].keys [(int)player.KeyIndex.Jump] == 1) {
								CommonStruct.keyinfo temp = new CommonStruct.keyinfo ();
								temp.SetKey ((byte)player.KeyIndex.Jump);
								temp.SetStatus (1);
								info.AddKey (temp);
						}
						Networker.Instance.Send (info);
			
						// Clears eight key slots so each press goes out once; the keys array needs
						// at least eight entries.
						for (int i = 0; i < 8; i++)
								m_players [1].keys [i] = 0;
				}
	}

	public string[] characternames;

	public int currentselectedtype;
	public player.PlayerDiffcult enemydiffcult;
	/// <summary>
	/// On a mouse press, a hit on the UI layer is left to the UI. Otherwise the select scene's
	/// camera checks the SelectMode layer for the Left or Right slot and the SelectObject layer for
	/// a character, whose index goes into the slot being edited. Markers, models, outlines and
	/// labels are then redrawn.
	/// </summary>
	public void UpdateSelectCharacter()
	{
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = uiroot.Instance.transform.FindChild("Camera").GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// The layer index becomes a one-bit mask so the ray only tests that layer, up to 1000
			// units.
			if (Physics.Raycast (ray, out hit, 1000, 1 << LayerMask.NameToLayer ("UI"))) {
				
				return;
			}

			ray = selectcharacterobject.transform.FindChild ("Camera").GetComponent<Camera> ().ScreenPointToRay (Input.mousePosition);

			if (Physics.Raycast (ray, out hit, 1000, 1 << LayerMask.NameToLayer ("SelectMode"))) {
				if (hit.collider.gameObject.name == "Left") {
						currentselectedtype = 0;
					}
				if (hit.collider.gameObject.name == "Right") {
						currentselectedtype = 1;
					}
				if(currentselectedtype == 0)
				{
						setshader(selectcharacterobject.transform.FindChild("LobbyLeft/modelposition/" + characternames [selectedcharacter[0]]).gameObject,"Character/DefaultShader-outline");
						setshader(selectcharacterobject.transform.FindChild("LobbyRight/modelposition/" + characternames [selectedcharacter[1]]).gameObject,"Character/DefaultShader");
				}
				else
				{
						setshader(selectcharacterobject.transform.FindChild("LobbyLeft/modelposition/" + characternames [selectedcharacter[0]]).gameObject,"Character/DefaultShader");
						setshader(selectcharacterobject.transform.FindChild("LobbyRight/modelposition/" + characternames [selectedcharacter[1]]).gameObject,"Character/DefaultShader-outline");
					}
			}
			// The same ray is tested again, so one click can switch the slot and pick a character
			// at once.
			if (Physics.Raycast (ray, out hit, 1000, 1 << LayerMask.NameToLayer ("SelectObject"))) {
				for(int i=0;i<4;i++)
				{
					if (hit.collider.gameObject.name == characternames [i]) {
						selectedcharacter [currentselectedtype] = i;
					}
				}
			}
			// Only the edited side's models are toggled; the other side keeps its model.
			string[] pos = new string[2] {"LobbyLeft","LobbyRight"};
			for (int i = 0; i < 4; i++) {
					if (selectedcharacter [currentselectedtype] == i) {
							selectcharacterobject.transform.FindChild ("characters/" + characternames [i] + "/hexselect").gameObject.SetActive (true);
							selectedcharacter [currentselectedtype] = i;
							selectcharacterobject.transform.FindChild (pos[currentselectedtype] + "/modelposition/" + characternames [i]).gameObject.SetActive (true);
					} else {
							selectcharacterobject.transform.FindChild ("characters/" + characternames [i] + "/hexselect").gameObject.SetActive (false);
							selectcharacterobject.transform.FindChild (pos[currentselectedtype] + "/modelposition/" + characternames [i]).gameObject.SetActive (false);
					}
			}
			if(currentselectedtype == 0)// 왼쪽 캐릭터는 플레이어
				{
					setshader(selectcharacterobject.transform.FindChild("LobbyLeft/modelposition/" + characternames [selectedcharacter[0]]).gameObject,"Character/DefaultShader-outline");
					setshader(selectcharacterobject.transform.FindChild("LobbyRight/modelposition/" + characternames [selectedcharacter[1]]).gameObject,"Character/DefaultShader");
				}
				else
				{
					setshader(selectcharacterobject.transform.FindChild("LobbyLeft/modelposition/" + characternames [selectedcharacter[0]]).gameObject,"Character/DefaultShader");
					setshader(selectcharacterobject.transform.FindChild("LobbyRight/modelposition/" + characternames [selectedcharacter[1]]).gameObject,"Character/DefaultShader-outline");
				}
			uiroot.Instance.transform.FindChild("SelectCharacterUI/BottomLeft/PLAYER").GetComponent<UILabel>().text = characternames[selectedcharacter[0]];
			uiroot.Instance.transform.FindChild("SelectCharacterUI/BottomRight/Animal").GetComponent<UILabel>().text = characternames[selectedcharacter[1]];
			}
	}

	/// <summary>
	/// Nothing runs while an ad is showing, and Escape quits.
	/// </summary>
	void Update () {
		if (Advertisement.isShowing)
			return;

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();
			return;
		}
		// Set by settinggame: starts the Back fade-out, whose end calls fadeend, and skips the
		// rest of this frame.
		if (fadeendflag == true) {

			TweenAlpha ta = uiroot.Instance.transform.FindChild("Back").gameObject.AddComponent<TweenAlpha>();
			ta.duration=0.5f;
			ta.from = 1;
			ta.to = 0;
			EventDelegate.Add(ta.onFinished, new EventDelegate.Callback(fadeend));
			fadeendflag=false;
			return;
		}
		switch(m_status)
		{
		case GameStatus.Title:
		{
			UpdateTitle();
		}
			break;
		case GameStatus.SelectCharacter:
		{
			UpdateSelectCharacter();
			
		}
			break;
		// Skips the simulation while the fade-in to settinggame is running.
		case GameStatus.ReadyMode:
		{
			return;
		}
		}

		foreach (player ptr in m_players) {
			ptr.processkey();
		}
		float currtime = Time.time;

		
		// This reduces to prevtime + playtime, so prevtime moves by a fixed step whatever the real
		// frame time; for example, 1.00 with playtime 0.04 becomes 1.04.
		prevtime = currtime - (currtime-prevtime-playtime);
		updatesingle();
	}

	void resetscore()
	{
		score[0] = 0;
		score[1] = 0;
		scoreboard.text ="[98F1F9]" + score[0] + "[FFFFFF]:[F46A89]" + score[1];
	}

	/// <summary>
	/// Puts the ball and both players back in serve position: ball effects are cleared, the ball is
	/// placed over the last winner's side at rest, and players stand at x -1.7 and 1.7. The left
	/// side is a Player in GameMode or ReadyMode and Ai otherwise, always on Hard; the right side
	/// is always Ai at enemydiffcult, overriding what settinggame assigned.
	/// </summary>
	void resetplay()
	{
		Instance.m_ball.trail.SetActive (false);
		// Removes every ball child that has a particle system, which clears effects left from the
		// last point.
		foreach(Transform ptr in Instance.m_ball.transform)
		{
			if(ptr.GetComponent<ParticleSystem>())
			{
				Destroy(ptr.gameObject);
			}
		}
		if(winner == 0)
			Instance.m_ball.transform.position = new Vector3(-startballposition,2.72f,0);
		else
			Instance.m_ball.transform.position = new Vector3(startballposition,2.72f,0);
		Instance.m_ball.transform.FindChild("sp").GetComponent<RubberEffect> ().reset ();
		Instance.m_ball.spikeowner = -1;
		Instance.m_ball.moving = new Vector2(0,0);
		
		m_players [0].transform.position = new Vector3 (-1.7f, 0, 0);
		m_players[0].m_moving = new Vector2 (0, 0);
		m_players[0].reset ();
		if(m_status == GameStatus.GameMode || m_status == GameStatus.ReadyMode)
			m_players [0].m_playertype = player.PlayerType.Player;
		else
			m_players [0].m_playertype = player.PlayerType.Ai;
		m_players [0].difficult = player.PlayerDiffcult.Hard;
		
		m_players [1].transform.position = new Vector3 (1.7f, 0, 0);
		m_players [1].m_moving = new Vector2 (0, 0);
		// A negative x scale mirrors the right player to face left.
		m_players [1].transform.localScale = new Vector3 (-1, 1, 1);
		m_players [1].reset ();
		m_players [1].difficult = enemydiffcult;
		m_players [1].m_playertype = player.PlayerType.Ai;

		Instance.speed = 1;
		Instance.playtime = 0.04f;
	}


	/// <summary>
	/// Received messages; snapshots and ready markers are found by a linear search.
	/// </summary>
	public List <SpringCat.NET.Wave.IObjectBase> gamemsg;
	/// <summary>
	/// Received key messages; processplayinput only reads the last one.
	/// </summary>
	public List <SpringCat.NET.Wave.IObjectBase> inputmsg;
	public void clearsendinfo()
	{
		gamemsg.Clear ();
		inputmsg.Clear ();
	}

	/// <summary>
	/// Returns the first queued snapshot whose number equals sync, or null; the message stays
	/// queued for the caller to remove.
	/// </summary>
	SpringCat.NET.Wave.IObjectBase getsendallinfo(uint sync)
	{
		foreach (SpringCat.NET.Wave.IObjectBase ptr in gamemsg) {
			if(ptr.RuntimeTypeInfo().Id == SENDALLINFO.StaticTypeInfo().Id)
			{
				if(((SENDALLINFO)ptr).GetSynccount() == sync)
				{	
					return ptr;
				}

			}
		}
		return null;
	}

	/// <summary>
	/// Removes the first ready marker and reports whether there was one; returning right after
	/// Remove stops the loop before the enumerator notices that the list changed.
	/// </summary>
	bool getplayready()
	{
		foreach (SpringCat.NET.Wave.IObjectBase ptr in gamemsg) {
			if(ptr.RuntimeTypeInfo().Id == PlayReady.StaticTypeInfo().Id)
			{
					gamemsg.Remove(ptr);
					return true;
				
			}
		}
		return false;
	}

	/// <summary>
	/// Both message lists are created here, so this must run before clearsendinfo or any networked
	/// step that reads them.
	/// </summary>
	public void startmultiplay()
	{
		Networker.Instance.Connect ();
		gamemsg = new List<SpringCat.NET.Wave.IObjectBase> ();
		inputmsg = new List<SpringCat.NET.Wave.IObjectBase> ();
	}

	/// <summary>
	/// Hides the dim overlay and pause panel, restores normal time and sets GameMode directly.
	/// </summary>
	public void resume()
	{
		uiroot.Instance.transform.FindChild("Back").GetComponent<UISprite>().alpha=0;
		uiroot.Instance.transform.FindChild("Back").gameObject.SetActive (false);
		uiroot.Instance.transform.FindChild("ingame/Pause").gameObject.SetActive (false);
		m_status = GameStatus.GameMode;
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Plays the black fade, moves to BacktoTitle, where LateUpdate does nothing, resets scores and
	/// positions, then moves the object named "ball" to the right-side serve point.
	/// </summary>
	public void settitlemode()
	{
		black.GetComponent<Animation> ().Play ("fadeout");
		demogameoverflag = false;
		m_status = gameprocess.GameStatus.BacktoTitle;
		resetscore ();
		resetplay ();
		GameObject.Find ("ball").transform.position = new Vector3 (startballposition, 2.72f, 0);
	}
	GameStatus prevstatus;
	/// <summary>
	/// Saves the current status, dims Back to half alpha, and shows the pause panel with the toggle
	/// checked when sound is off; a time scale of 0 stops scaled time.
	/// </summary>
	public void pause()
	{
		prevstatus = m_status;
		m_status = GameStatus.Pause;
		uiroot.Instance.transform.FindChild("Back").GetComponent<UISprite>().alpha=0.5f;
		uiroot.Instance.transform.FindChild("Back").gameObject.SetActive (true);
		uiroot.Instance.transform.FindChild ("ingame/Pause/Toggle").GetComponent<UIToggle> ().value = !sound;
		uiroot.Instance.transform.FindChild ("ingame/Pause").gameObject.SetActive (true);
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Any mouse release on the title plays its exit animation and opens character select; the
	/// title object is left in place.
	/// </summary>
	public void UpdateTitle()
	{
		if(UnityEngine.Input.GetMouseButtonUp(0)) {
			uiroot.Instance.transform.FindChild("Title/Center/Texture").GetComponent<Animation>().Play("titleout");
			uiroot.Instance.transform.FindChild("Title/Bottom").gameObject.SetActive(false);
			setmode(GameStatus.SelectCharacter);
		}
	}

	/// <summary>
	/// Runs the pause after a point. On the result screen it repeats the win effect every 2 seconds
	/// after a left win, and after 3 seconds a held mouse button removes the banner and fades Back
	/// in to settinggame. For a regular point with fadeflag 0, it resets play once scoreflagtime
	/// passes 3, for example at 3.02 seconds.
	/// </summary>
	void LateUpdate () {
		if (m_status == GameStatus.ReadyMode)
			return;
		if (m_status == GameStatus.BacktoTitle)
			return;
		if (m_status == GameStatus.Pause)
			return;
		if (scoregetflag == true) {
			m_time += Time.deltaTime;
			scoreflagtime += Time.deltaTime;
			if(m_status == GameStatus.GameResultMode)
			{
				if(scoreflagtime>2 && winner == 0)
				{
					Destroy(Instantiate(Resources.Load("win") as GameObject) as GameObject, 2);
					scoreflagtime = 0;
				}
				if(m_time>3)
				{
					// GetMouseButton is true while the button is held, not only on the frame it
					// goes down.
					if(UnityEngine.Input.GetMouseButton(0)) {
						if(uiroot.Instance.transform.FindChild("judge")!=null)
							Destroy(uiroot.Instance.transform.FindChild("judge").gameObject);
						uiroot.Instance.transform.FindChild("Back").gameObject.SetActive (true);
						uiroot.Instance.transform.FindChild("Back").gameObject.AddComponent<TweenAlpha>();
						TweenAlpha ta = uiroot.Instance.transform.FindChild("Back").gameObject.GetComponent<TweenAlpha>();
						ta.duration=0.5f;
						ta.from = 0;
						ta.to = 1;
						EventDelegate.Add(ta.onFinished, new EventDelegate.Callback(settinggame));
						// Moving to BacktoTitle makes the early return above stop this branch, so
						// a second fade cannot start.
						m_status = gameprocess.GameStatus.BacktoTitle;
					}
				}
				return;
			}
			// With fadeflag already 1 the pause ends at once without a reset.
			if (fadeflag == 1) {
				scoregetflag = false;
			} else if (fadeflag == 0 && scoreflagtime > 3) {
				fadeflag = 1;
				Debug.Log("fadeflag0=============================setgame==============--=-=-=-=");
				resetplay();
				scoregetflag=false;
			}

			
	
		}
	}
	/// <summary>
	/// Like resetplay, but finds the players by the object names "Left" and "Right" and leaves
	/// particles, player type and difficulty alone.
	/// </summary>
	private void setgame()
	{
		Instance.m_ball.trail.SetActive (false);
		if(winner == 0)
			Instance.m_ball.transform.position = new Vector3(-startballposition,2.72f,0);
		else
			Instance.m_ball.transform.position = new Vector3(startballposition,2.72f,0);
		Instance.m_ball.spikeowner = -1;
		Instance.m_ball.moving = new Vector2(0,0);
		GameObject.Find ("Left").transform.position = new Vector3 (-1.7f, 0, 0);
		GameObject.Find ("Left").GetComponent<player> ().m_moving = new Vector2 (0, 0);
		GameObject.Find ("Left").GetComponent<player> ().reset ();
		GameObject.Find ("Right").transform.position = new Vector3 (1.7f, 0, 0);
		GameObject.Find ("Right").GetComponent<player> ().m_moving = new Vector2 (0, 0);
		GameObject.Find ("Right").transform.localScale = new Vector3 (-1, 1, 1);
		GameObject.Find ("Right").GetComponent<player> ().reset ();
		Instance.speed = 1f;
		Instance.playtime = 0.04f;
	}
	/// <summary>
	/// Set by settinggame and cleared by the next Update once it has started the fade-out.
	/// </summary>
	private bool fadeendflag;
	/// <summary>
	/// selectcharacterobject exists while character select is open; ingameobj is the HUD built by
	/// fadeend and destroyed by PadOut.
	/// </summary>
	public GameObject selectcharacterobject,ingameobj;
	public GameObject titleball,taptothestart,volleytitlehan,volleytitle,gamestart;
	/// <summary>
	/// Its "fadeout" animation is played by settitlemode.
	/// </summary>
	public GameObject black;
	public GameObject pausebutton,resumebutton;

}
