/*
 * Moves a ball through a walled play area and handles its bounces, landing and scoring, while
 * Update separately fades two shader colours on the "sp" child. process moves the ball by moving,
 * reflects it off side walls at x ±1.96 and a ceiling at 2.72, deflects it off a post around x 0,
 * and applies gravity once per 0.04 s tick. processballland then predicts ground contact below y
 * 0.215, tests both players' colliders, and otherwise lands the ball, spawns effects and sets the
 * winner. processballland reads checkland, which process sets, so process must run first in a
 * frame.
 */
using UnityEngine;

public class ball : MonoBehaviour {
	
	/// <summary>
	/// Velocity in units per 1/25 s; its direction also sets the rotation of ballimg.
	/// </summary>
	public Vector2 moving;
	public float chile;
	public float adder;
	public bool check;
	public int frame;
	public int spikeowner;
	public int owner;
	public Vector3 localposition;
	public GameObject trail;
	public GameObject ballimg;
	public float speed;
	public float speeddelta;
	public bool checkland;
	public Vector3 prevposition;
	public Color fromaddcolor;
	public Color toaddcolor;
	public AnimationCurve addcolorcurve;

	public float addduration;
	public Color fromincolor;
	public Color toincolor;
	public AnimationCurve incolorcurve;

	public float induration;

	public float currenttime;

	/// <summary>
	/// Time elapsed inside the current 0.04 s gravity tick; zero marks the start of a tick.
	/// </summary>
	public float framerate;
	// Use this for initialization
	void Start () {
		this.moving = new Vector2(0,0);
		this.chile = 0;
		this.adder = 0.25f;
		this.check = false;
		this.frame = 0;
		this.spikeowner =-1;
		this.owner = -1;
		this.speed = 1;
		this.speeddelta = 1;
		checkland =false;
		framerate = 0;
		this.prevposition = this.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Each colour is sampled at currenttime divided by its duration, clamped to 1, so with
		// addduration 0.5 the curve is read at 0.5 after 0.25 s and holds its end value from 0.5 s
		// on.
		float currentt = currenttime/ addduration;
		if (currentt > 1) {
						currentt = 1;
		}
		float value=this.addcolorcurve.Evaluate(currentt);
		this.transform.FindChild("sp").GetComponent<MeshRenderer> ().material.SetColor("_AddColor",Color.Lerp(fromaddcolor,toaddcolor,value));
		currentt = currenttime/ induration;
		if (currentt > 1) {
			currentt = 1;
		}
		value=this.incolorcurve.Evaluate(currentt);
		this.transform.FindChild("sp").GetComponent<MeshRenderer> ().material.SetColor("_InColor",Color.Lerp(fromincolor,toincolor,value));
		// Time advances after sampling, so the first frame shows each curve's starting value.
		currenttime+= Time.deltaTime;
	}


	public void process(){
		float deltaTime = Time.deltaTime;
		// The ball stays frozen after a point is scored unless the game is in result mode or
		// demogameoverflag is set, and it also stays frozen in ready, pause and resume states.
		if((gameprocess.Instance.scoregetflag==true&&gameprocess.Instance.m_status!=gameprocess.GameStatus.GameResultMode&&gameprocess.Instance.demogameoverflag==false))
			return;
		if(gameprocess.Instance.m_status ==gameprocess.GameStatus.ReadyMode||gameprocess.Instance.m_status ==gameprocess.GameStatus.Pause||gameprocess.Instance.m_status ==gameprocess.GameStatus.Resume)return;
		// This block runs only on the first frame of each 0.04 s tick.
		if(framerate==0){
			// Atan2 / PI * 180 is the heading in degrees; a heading of 45 degrees gives 45.
			Quaternion rot= new Quaternion (); rot.eulerAngles = new Vector3 (0.0f, 0.0f, Mathf.Atan2 (moving.y, moving.x) / Mathf.PI * 180); this.ballimg.transform.localRotation = rot;
			this.frame++;
			this.chile += this.moving.x;
			// Overrides the 0.25 from Start; adder is both the per-tick gravity and the extra
			// horizontal speed the post adds.
			this.adder = 0.015f;
			if(this.chile<0){
				this.chile += 0.5f;
			}
		}

		
		// Both the sweep below and the sweep in processballland measure from this start-of-step
		// position.
		this.prevposition = transform.position;
		// For example, moving (1, 0) at a deltaTime of 0.02 moves the ball 0.5 units.
		transform.position = new Vector3 (transform.position.x + this.moving.x * deltaTime * 25f, transform.position.y + this.moving.y * deltaTime * 25f,transform.position.z);
		Vector3 diff = transform.position - prevposition;

		float dist = Mathf.Sqrt(diff.x*diff.x+diff.y*diff.y);
		// A step longer than 1 unit could pass through a wall or the post, so the path is sampled
		// at unit spacing and the first hit ends the walk. For a distance of 2.5, points at 0, 1
		// and 2 are tested.
		if (dist > 1) {
			Vector2 addingvec= Vector2.zero;
			Vector2 step = new Vector2(diff.normalized.x,diff.normalized.y);
			float addingdist=0;
			do{
				// At a side wall only x is clamped, so y keeps the step's end value; x velocity is
				// mirrored and spikeowner cleared.
				if(prevposition.x+addingvec.x<-1.96f||prevposition.x+addingvec.x>1.96f){
					if(prevposition.x+addingvec.x<-1.96f)
					{
						transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(new Vector3(-1.96f,prevposition.y+addingvec.y,transform.position.z));
						transform.position = new Vector3(-1.96f,transform.position.y,transform.position.z);
					}
					else{
						transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(new Vector3(1.96f,prevposition.y+addingvec.y,transform.position.z));
						transform.position = new Vector3(1.96f,transform.position.y,transform.position.z);

					}
					moving=new Vector2(-moving.x,moving.y);
					this.transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(this.transform.position-(Vector3)moving);
					spikeowner=-1;
					break;
				}
				// At the ceiling the ball is placed at the sampled x on the line y = 2.72 and its
				// y velocity is flipped.
				if(prevposition.y+addingvec.y>2.72f){
					
					
					transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(new Vector3(prevposition.x+addingvec.x,prevposition.y+addingvec.y,transform.position.z));

					moving=new Vector2(moving.x,-moving.y);
					transform.position = new Vector3(prevposition.x+addingvec.x,2.72f,transform.position.z);
					
					spikeowner=-1;
					this.transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(this.transform.position-(Vector3)moving);
					break;
				}
				// The post covers abs(x) <= 0.24 below y 1.16. A hit in its top band (y >= 0.8)
				// forces upward motion. A lower hit sends the ball away from the post on the side
				// its end position lies, at abs(moving.x) + adder, so x -0.1 with moving.x 0.3 and
				// adder 0.015 gives -0.315. At exactly x 0 no lower branch applies.
				if(Mathf.Abs(prevposition.x+addingvec.x)<=0.24f&&prevposition.y+addingvec.y < 1.16f){
					
					if(prevposition.y+addingvec.y>=0.8f){
						moving=new Vector2(moving.x,Mathf.Abs(moving.y));
					}
					else if(transform.position.x<0&&moving.x>0){
						moving=new Vector2(-(moving.x+adder),moving.y);
					}
					else if(transform.position.x<0&&moving.x<0){
						moving=new Vector2(-(Mathf.Abs(moving.x)+adder),moving.y);
					}
					else if(transform.position.x>0&&moving.x>0){
						moving=new Vector2(moving.x+adder,moving.y);
					}
					else if(transform.position.x>0&&moving.x<0){
						moving=new Vector2(Mathf.Abs(moving.x)+adder,moving.y);
					}

					transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(Vector3.zero);
					break;

				}
				addingvec+=step;
				addingdist=Mathf.Sqrt(addingvec.x*addingvec.x+addingvec.y*addingvec.y);
			}while(addingdist<dist);

		}
		else{
			// A short step tests only its end position, and wall or ceiling hits also spawn a
			// Ripples effect that is destroyed after 0.5 s.
			float x = transform.position.x;
			if(x<-1.96f || x>1.96f){
				if(x<-1.96f)
				{
					transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(new Vector3(-1.96f,transform.position.y,transform.position.z));
					transform.position=new Vector3(-1.96f,transform.position.y,transform.position.z);
				}
				else{
					transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(new Vector3(1.96f,transform.position.y,transform.position.z));
					transform.position=new Vector3(1.96f,transform.position.y,transform.position.z);
				}
				moving=new Vector2(-moving.x,moving.y);
				this.transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(this.transform.position-(Vector3)moving);
				spikeowner=-1;
				// Ripples rotate by PI/2 at the side walls and by 0 at the ceiling.
				GameObject particleobj = (GameObject)Instantiate(gameprocess.Instance.effectlist["Ripples"],this.transform.position,Quaternion.identity);
				particleobj.GetComponent<ParticleSystem>().startRotation = Mathf.PI/2;
				Destroy(particleobj,0.5f);
			}
			if(transform.position.y>2.72f){

				
				transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(new Vector3(transform.position.x,transform.position.y,transform.position.z));
				moving=new Vector2(moving.x,-moving.y);
				transform.position = new Vector3(transform.position.x,2.72f,transform.position.z);
				spikeowner=-1;
				this.transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(this.transform.position-(Vector3)moving);
				GameObject particleobj = (GameObject)Instantiate(gameprocess.Instance.effectlist["Ripples"],this.transform.position,Quaternion.identity);
				particleobj.GetComponent<ParticleSystem>().startRotation = 0;
				Destroy(particleobj,0.5f);
			}

			// Same post rules as in the sweep, with the end position used for both the band test
			// and the side test.
			if(Mathf.Abs(transform.position.x)<=0.24&&transform.position.y< 1.16f){
				
				if(transform.position.y>=0.8f){
					moving=new Vector2(moving.x,Mathf.Abs(moving.y));
				}
				else if(transform.position.x<0&&moving.x>0){
					moving=new Vector2(-(moving.x+adder),moving.y);
				}
				else if(transform.position.x<0&&moving.x<0){
					moving=new Vector2(-(Mathf.Abs(moving.x)+adder),moving.y);
				}
				else if(transform.position.x>0&&moving.x>0){
					moving=new Vector2(moving.x+adder,moving.y);
				}
				else if(transform.position.x>0&&moving.x<0){
					moving=new Vector2(Mathf.Abs(moving.x)+adder,moving.y);
				}
				transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(Vector3.zero);
			}
		}

		// Gravity is applied once per tick, and only while the ball is at or above ground height
		// 0.215. checkland is set on every frame so processballland skips an airborne ball.
		if(this.framerate==0){
			this.checkland=false;
			if(transform.position.y >= 0.215f){
				moving = new Vector2(moving.x,moving.y-adder);
				checkland=true;
			}
		}
		else{
			this.checkland=false;
			if(transform.position.y >= 0.215f){
				checkland=true;
			}
		}
		// At 60 fps (about 0.0167 s per frame) framerate goes 0, 0.0167, 0.033, then 0.05 and
		// resets, so a tick starts every third frame.
		framerate += deltaTime;
		if(framerate>=(0.04f)){
			framerate = 0;
		}
	}


	public void processballland(){
		if(checkland){
			return;
		}
		// Landing is predicted from y plus moving.y times deltaTime. The y velocity is made upward
		// before the player checks run.
		if(transform.position.y+moving.y*Time.deltaTime < 0.215f){

			moving=new Vector2(moving.x,Mathf.Abs(moving.y));

			// If the ball touches either player, crashball is called and the method returns before
			// the landing code, so no winner is set.
			for(int i=0;i<2;i++){
				BoxCollider landcoll= gameprocess.Instance.m_players[i].transform.FindChild("landcrash").GetComponent<BoxCollider>();
				// At exactly y 0 the jumpcrash box is tested in place of landcrash.
				if(transform.position.y==0){
					landcoll = gameprocess.Instance.m_players[i].transform.FindChild("jumpcrash").GetComponent<BoxCollider>();
				}
				// The swept distance adds one unscaled velocity step to the movement since
				// prevposition.
				Vector3 diff = transform.position - prevposition+new Vector3(moving.x,moving.y,0);
				float dist = Mathf.Sqrt(diff.x*diff.x+diff.y*diff.y);

				if (dist > 1) {
					Vector2 addingvec= Vector2.zero;
					Vector2 step = new Vector2(diff.normalized.x,diff.normalized.y);
					float addingdist=0;
					do{
						// The box is the collider's center and size added to the player's
						// position, with no scale or rotation applied.
						if(prevposition.x+addingvec.x>=gameprocess.Instance.m_players[i].transform.position.x+landcoll.center.x-landcoll.size.x*0.5f&&prevposition.x+addingvec.x<=gameprocess.Instance.m_players[i].transform.position.x+landcoll.center.x+landcoll.size.x*0.5f&&prevposition.y+addingvec.y>=gameprocess.Instance.m_players[i].transform.position.y+landcoll.center.y-landcoll.size.y*0.5f&&prevposition.y+addingvec.y<=gameprocess.Instance.m_players[i].transform.position.y+landcoll.center.y+landcoll.size.y*0.5f){
							gameprocess.Instance.m_players[i].crashball();
							return;
						}
						addingvec+=step;
						addingdist=Mathf.Sqrt(addingvec.x*addingvec.x+addingvec.y*addingvec.y);
					}while(addingdist<dist);
				}
				else{
					if(this.transform.position.x>=gameprocess.Instance.m_players[i].transform.position.x+landcoll.center.x-landcoll.size.x*0.5f&&this.transform.position.x<=gameprocess.Instance.m_players[i].transform.position.x+landcoll.center.x+landcoll.size.x*0.5f){
						if(this.transform.position.y>=gameprocess.Instance.m_players[i].transform.position.y+landcoll.center.y-landcoll.size.y*0.5f&&this.transform.position.y<=gameprocess.Instance.m_players[i].transform.position.y+landcoll.center.y+landcoll.size.y*0.5f){
							gameprocess.Instance.m_players[i].crashball();
							return;
						}
					}
				}
			}
			// The landing shifts x by one full unscaled moving.x and snaps y to ground height.
			transform.position = new Vector3 (transform.position.x + this.moving.x, 0.215f,transform.position.z);

			
			// Spike effects stop looping and are destroyed after 1 s, so particles already emitted
			// can finish.
			foreach (Transform i in transform) {
				if(i.name=="spikeeffect"){
					
					i.GetComponent<ParticleSystem>().loop=false;
					ParticleSystem[] childlist = i.GetComponentsInChildren<ParticleSystem>();
					foreach(ParticleSystem ps in childlist){
						ps.loop=false;
					}
					Destroy(i.gameObject,1.0f);
				}
			}
			trail.SetActive (false);
			
			this.spikeowner=-1;
			
			GameObject landeffect = (GameObject)Instantiate (gameprocess.Instance.effectlist ["groundhit"],new Vector3 (transform.position.x, 0, transform.position.z) ,Quaternion.Euler (new Vector3 (0, 0, 0)));
			// The smoke is moved 0.25 units toward the main camera.
			landeffect.transform.FindChild("Smoke_Main").position+= (Camera.main.transform.position-landeffect.transform.position ).normalized*0.25f;
			this.transform.FindChild("sp").GetComponent<RubberEffect>().setIntensity(new Vector3(transform.position.x,0,transform.position.z));

			// The landing sound plays only in GameMode.
			if(gameprocess.Instance.m_status==gameprocess.GameStatus.GameMode){
				Camera.main.GetComponent<sound>().play(0);
			}

			// The scoregetflag guard means only the first landing after a reset scores: a landing
			// at x < 0 makes player 1 the winner, otherwise player 0.
			if(gameprocess.Instance.scoregetflag==false){
				if(transform.position.x<0){
					gameprocess.Instance.setwinner(1);
				}else{
					gameprocess.Instance.setwinner(0);
				}
				gameprocess.Instance.setscoreflag();
				gameprocess.Instance.speed = 2;
			}
		}
	}
}
