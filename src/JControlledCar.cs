/*
 * Drives a JCar from touch or keyboard input and runs the level around it. Awake clears the static
 * flags that persist between scene loads, caches scene objects by name, and schedules the ad
 * action and the delayed on-screen buttons. Each Update reads pedal, steering and gear flags
 * published by other scripts, turns them into a signed drive value, shifts gears in automatic mode
 * and passes the result to HandleMotor. Collisions lower a damage count or fail the level.
 * Triggers raise static flags that other scripts poll, and coroutines hold the car still for the
 * passenger stop, the gate openings and the level-complete scene change.
 */
using UnityEngine;
using System.Collections;
public class JControlledCar : JCar
{
	bool isaccelarate;
	bool isbrake;
	float steeringangle;
	bool isreverse;	
	GUIStyle startBtnStyle;
	Texture2D startBtnTex;
	public bool automatic = true;	
	/// <summary>
	/// Automatic shift thresholds in MotorRPM: above shiftUpRPM with positive drive it shifts up,
	/// and below shiftDownRPM above gear 1 it shifts down.
	/// </summary>
	public float shiftDownRPM = 1500;	
	public float shiftUpRPM = 2700;	
	public static bool levelcomplete;
	string Gearvalue;
	/// <summary>
	/// Camera mode, cycled 2, 3, 4, 2 by the GUI camera button; mode 2 keeps the rear camera and
	/// its frame hidden.
	/// </summary>
	public static int camview;
	bool ispark;
	GameObject driver;
	public static Vector3 drivepos;
	public static Quaternion driverrotation;
	public static float timeseconds;
	
	public static int currentlevel;
	string levelname;
	
	GUITexture pausebg;
	public static bool gamepause,ispaused;
	public GUIStyle pauseStyle;
	Vector3 pausePos = new Vector3 (0.21f, 0.3f, 1f);
	float targettime = 60.0f;
	/// <summary>
	/// Health starts at 100 and loses 30 per side, roadstrip or rigidbody hit, so it reads 70, 40,
	/// 10 and then -20, which fails the level.
	/// </summary>
	int damagecount = 100;
	int Temp_AdCal = 1;
	GUITexture Torchsymbol;
	GUITexture TimerPatch;
	GUITexture pausesymbol;
	Texture2D camsymbol;
	public Texture2D startBtn;
	public static GameObject HelpPop;
	public static GameObject instructions;
	private GameObject backfire;
	GameObject dest1,dest2,dest3;
	GameObject takeoffpass;
	GUITexture damage;
	Camera rearcamera;
	GUITexture camborder;
	GUITexture skip;
	public static bool isskip;
	public static bool istimeover = false;
	public static bool levelfail = false;
	GameObject gate1,gate2,gat1exit,gat2exit;
	public static bool stonefollow1,stonefollow2,stonefollow3,iscamerachange,temp;
	public static bool bombfollow,bombfollow2,bombfollow3,bombfollow4;
	GameObject Goods;
	GameObject characterA, characterB, characterC, characterD, characterE;
	
	void Awake()
	{
		// GameObject.Find returns only active objects, and these results are used without null
		// checks, so each named object must be active in the scene when Awake runs.
		Goods= GameObject.Find ("Goods");
		Goods.SetActive (false);
		// Static fields outlive the scene, so they are cleared here; otherwise flags raised in the
		// previous play would still be set.
		temp = false;
		passcamera = false;
		ispaused = false;
		istimeover = false;
		stonefollow1 = false;
		stonefollow2 = false;
		stonefollow3 = false;
		iscamerachange = false;
		bombfollow = false;
		bombfollow2 = false;
		bombfollow3 = false;
		bombfollow4 = false;
		moveCarNow.startnow1 = false;
		moveCarNow.startnow2 = false;
		moveCarNow.startnow3 = false;
		moveCarNow.startnow4 = false;
		moveCarNow.startnow5 = false;
		moveCarNow.startnow6 = false;
		isskip = false; 
		skip = GameObject.Find ("skip").guiTexture;
		skip.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		camborder =  GameObject.Find("cameraborder").guiTexture;
		camborder.texture = Resources.Load ("frame") as Texture2D;
		camborder.gameObject.SetActive(false);
		rearcamera = GameObject.Find("Rearcamera").camera;
		rearcamera.gameObject.SetActive(false);
		isreverse = false; //set false incase reversed true for level 2 friendS problem same speed of overlapping cars
		backfire = GameObject.Find("BackFire");
		camview=3;
		pausesymbol = GameObject.Find ("pause").guiTexture;
		pausesymbol.pixelInset = new Rect (0, Screen.height/7.75f, Screen.width/20, Screen.width/20);
		Torchsymbol =  GameObject.Find ("Torch").guiTexture;
		Torchsymbol.pixelInset = new Rect (0, Screen.height/7.75f, Screen.width/20, Screen.width/20);
		TimerPatch =  GameObject.Find ("TimerPatch").guiTexture;
		TimerPatch.pixelInset = new Rect (0, Screen.height/7.75f, Screen.width/20, Screen.width/20);
		
		pausebg = GameObject.Find ("pausescreen").guiTexture;
		pausebg.gameObject.SetActive(false);
		pausebg.pixelInset = new Rect (Screen.width/15,-Screen.width/5, Screen.width/ 1.75f, Screen.height /1.75f);
		pausebg.gameObject.SetActive(false);
		ispark=false;
		disableLoadDrag=false;
		levelname = Application.loadedLevelName;
		// The level number is the part of the scene name after its first five characters, so a
		// name that continues with "12" after five characters gives level 12; a non-numeric tail
		// makes int.Parse throw.
		string scene=levelname.Substring(5);
		currentlevel =int.Parse(scene);
		// HelpPop is looked up only on level 1, and MovementControl reads it only on that level.
		if(currentlevel==1)
		{
			HelpPop=GameObject.Find("helpPop");
			HelpPop.guiTexture.pixelInset = new Rect (-Screen.height/3.1f,-Screen.width/4.5f, Screen.width/1, Screen.height/2.8f);
			iTween.MoveTo(HelpPop.gameObject,iTween.Hash("y",0.35f,"time",0.5,"delay",0.1,"easetype","easeOutQuint"));
		}
		startBtnTex = Resources.Load ("startBtn") as Texture2D;
		levelcomplete = false;
		lvlcomplete = false;
		dest = GameObject.Find ("Destination8");//destination
		camsymbol = Resources.Load ("camera") as Texture2D;
		pausesymbol.guiTexture.texture = Resources.Load ("PAUSED") as Texture2D;
		Torchsymbol.guiTexture.texture = Resources.Load ("Torch") as Texture2D;	
		bus1obj = GameObject.Find("bus1trig");	
		bus2obj = GameObject.Find("bus2trig");
		bus3obj = GameObject.Find("bus3trig");
		bus4obj = GameObject.Find("bus4trig");			
		camerachange=GameObject.Find("camchange");
		camerachange1=GameObject.Find("camchange1");
		dest1move= dest2move=dest3move=false;
		takeoffpass = GameObject.Find("Takeoffpass");
		takeoffpass.gameObject.SetActive(false);
		damage=GameObject.Find("damagebar").guiTexture;
		damage.texture = Resources.Load ("d1") as Texture2D;
		damage.guiTexture.pixelInset = new Rect (0, 0, Screen.width/5, Screen.width/30);
		gatecolliderentry= GameObject.Find("gatecolliderentry");
		gate1=GameObject.Find("gate1");
		gate2=GameObject.Find("gate2");
		gat1exit=GameObject.Find("PrisonGateExit1");
		gat2exit=GameObject.Find("PrisonGateExit2");
		gatecolliderexit=GameObject.Find("gatecolliderexit");
		stonetrigger1=GameObject.Find("stonetrigger1");
		stonetrigger2=GameObject.Find("stonetrigger2");
		stonetrigger3=GameObject.Find("stonetrigger3");
		bombtrigger=GameObject.Find("bombtrigger");
		bombtrigger2=GameObject.Find("bombtrigger2");
		bombtrigger3=GameObject.Find("bombtrigger3");
		bombtrigger4=GameObject.Find("bombtrigger4");
		// The on-screen buttons appear 7 seconds after load, through ControllesOn; the ad action
		// runs 0.1 seconds in.
		Invoke("ControllesOn",7);
		Invoke("Ad_InGame_RunAction",0.1f);
	}
	void Ad_InGame_RunAction()
	{
		gameConfigs.mee.runActions(LoadXML.INGAME_page, currentlevel);	
	}
	void Update () 
	{
		// Refreshes destinaion1-3 and the dest references before the front check below reads
		// dest1.
		checkdestinations();
		
		if (Input.GetKeyDown("page up")) //up
			ShiftUp();
		if (Input.GetKeyDown("page down")) //down
			ShiftDown();
		
		if (Input.GetKeyDown("g"))
			automatic=!automatic;
		// T cycles the drive from Front to All to Back and back to Front; torques are zeroed so
		// that wheels which stop being driven do not keep their last torque.
		if (Input.GetKeyDown("t")) {
			switch (wheelDrive) {
				case JWheelType.Front:
					wheelDrive=JWheelType.All;
				break;
				case JWheelType.Back:
					wheelDrive=JWheelType.Front;
				break;
				case JWheelType.All:
					wheelDrive=JWheelType.Back;
				break;
			}
			foreach (WheelData wheel in wheels) {
				WheelCollider col = wheel.col;
				col.motorTorque = 0;
				col.brakeTorque = 0;
			}
		}
		
		// Publishes the driver anchor position into a static field each frame for other scripts.
		driver=GameObject.Find("Driverposition");
		drivepos=driver.transform.position;
		levelname = Application.loadedLevelName;		
		// Inputs are polled from static fields set by the touch, steering and gear scripts.
		isaccelarate=multitouch.accelG;
		isbrake=multitouch.deAccelG;
		steeringangle=steerworking.wheelAngle;
		isreverse=changetexture.swipegear;
		ispark=changetexture.park;
		timeseconds=-newsmoothfollow.roundedRestSeconds;				
		// Reversemove is the signed drive value passed to HandleMotor; it stays 0 unless the
		// accelerator is held.
		float steerControl=0.0f,Reversemove=0.0f;				
		if(camview==2)
		{
			rearcamera.gameObject.SetActive(false);
			camborder.gameObject.SetActive(false);
		}
		if(isaccelarate)
		{
			// Reversing with the accelerator shows the rear camera and its frame, unless camview
			// is 2 or the pause screen is up, and drives with +5.
			if(isreverse)
			{
				if(camview!=2)
				{
					if(!pausebg.gameObject.activeInHierarchy)
					{
						camborder.gameObject.SetActive(true);
						camborder.guiTexture.pixelInset = new Rect (-Screen.width/18, 0, Screen.width /2.5f, Screen.width/3.5f);
						rearcamera.gameObject.SetActive(true);
					}
				}
				Reversemove=5;
			}
			else if(!isreverse)
			{
				rearcamera.gameObject.SetActive(false);
				camborder.gameObject.SetActive(false);	
				// Forward drive is -7, or -7.5 while changetexture.isright is set.
				if(changetexture.isright)
					Reversemove=-7.5f;								
				else
					Reversemove=-7;
			}
			// Drag is set only while a pedal is held, so pressing a pedal overrides the drag of
			// 1000 set by the stop coroutines, and coasting keeps whatever value was set last.
			rigidbody.drag = .5f;
		}
		else if(isbrake)
		{
			if(Reversemove>=0)
			{
				Reversemove =0;
			}
			// Braking gives no drive and raises drag to 2.
			rigidbody.drag = 2.0f;
		}
		
		
		
		// The steering angle is clamped to ±100, scaled to -1..1 and its sign flipped; an angle of
		// 50 gives -0.5, and 250 gives -1.
		steerControl=-(Mathf.Clamp(steeringangle,-100,100)/100);
		// Off Android, the keyboard Horizontal axis replaces touch steering when checkForActive is
		// unset or active.
		if(checkForActive==null || checkForActive.active)
		{
			if(Application.platform!=RuntimePlatform.Android)
				steerControl = Input.GetAxis("Horizontal");
		}
		
							
		// At most one shift happens per frame because the first matching case wins. For example,
		// forward drive (-7) in gear 1 shifts down, and reverse drive (+5) in gear 0 shifts up.
		if(automatic)
		{								
			if(CurrentGear==1 && Reversemove<0)
				ShiftDown();
			else if(CurrentGear==0 && Reversemove>0)
				ShiftUp();
			else if(MotorRPM>shiftUpRPM && Reversemove>0)
				ShiftUp();			
			else if(MotorRPM<shiftDownRPM && CurrentGear>1)
				ShiftDown();
		}
		// CurrentGear is read after this frame's shift; in gear 0 the drive sign is flipped, so -7
		// becomes 7.
		if(automatic && CurrentGear == 0){
			Reversemove=-Reversemove; //Reverse
		}
		
			
		HandleMotor(steerControl,Reversemove);//based on accelaration
		
		// Mouse or touch presses hit-test the HUD unless the more-games view is showing.
		if(Input.GetMouseButton(0))
		{
			if(!WebViewTest.ismoreGamesShowing)
			MovementControl (Input.mousePosition);
		}
		// dest1 keeps the last object checkdestinations found, so it can still be tested after
		// Find stops returning the deactivated point.
		if(frontcheck.isfront == "checkfront1")
		{
			destinaion1=false;
			if(dest1.activeInHierarchy)//1st level only
				waitforpassenger();
		}
		// Reaching the final check marks the level complete and starts the 1-second wait that
		// loads the next scene.
		if(frontcheck.isfront == "checkfrontfinal")
		{
			levelcomplete = true;
			rearcamera.gameObject.SetActive(false);
			StartCoroutine(wait(1));
			print("levelcomplete");
		}
		// The textures switch exactly at 70, 40 and 10, the values that 30-point steps down from
		// 100 land on.
		if(damagecount<=0)
			LevelFail();
		if(damagecount==40)
			damage.texture = Resources.Load ("d3") as Texture2D;
		if(damagecount==10)
			damage.texture = Resources.Load ("d4") as Texture2D;
		if(damagecount==70)
			damage.texture = Resources.Load ("d2") as Texture2D;
			
	}	
	void ControllesOn()
	{
		newsmoothfollow.showbtns = true;
	}
	
	void OnCollisionEnter(Collision col)
	{		
		if(col.gameObject.tag=="side"){
			Debug.Log("health decreasing"+damagecount);
			damagecount=damagecount-30;
			Handheld.Vibrate();	
		}
		if(col.gameObject.tag=="roadstrip"){
			damagecount=damagecount-30;
			Handheld.Vibrate();	
		}
		if(col.gameObject.tag=="rigidbody"){
			damagecount=damagecount-30;
			Handheld.Vibrate();	
		}		
		// The gate colliders react only after waitforpassenger has set dest1move.
		if(col.gameObject.name=="gatecolliderentry" && dest1move)
			{
			StartCoroutine(waitforgateopen(0.5f));
			}
		if(col.gameObject.name=="gatecolliderexit" && dest1move)
			{
			StartCoroutine(waitforexitgateopen(0.5f));
			}
			
		// Hitting characters, obstacles, stones or the static bomb fails the level at once,
		// whatever the damage count.
		if(col.gameObject.tag == "character1" || col.gameObject.tag == "wpcharacter" || col.gameObject.tag == "character2" || col.gameObject.tag == "obstacle")//character control and level complete
					LevelFail();
					
		if(col.gameObject.name == "stone2" || col.gameObject.name == "stone1" || col.gameObject.name == "stone3")//stone control and level complete
					LevelFail();
					
		if(col.gameObject.name == "staticbomb")//staticbomb
			LevelFail();
	}
	
	void OnCollisionExit(Collision colex)
	{
			if(colex.gameObject.name=="obstacle")
			{
				backfire.transform.position=new Vector3(0,0,0);
				backfire.gameObject.SetActive(false);
			}
	}
	
	
	/// <summary>
	/// Sets levelfail and switches to the LFCASINO scene; the statics written after the load call
	/// still take effect because static fields are not tied to the scene.
	/// </summary>
	public static void LevelFail()
	{
		levelfail=true;
		Application.LoadLevel("LFCASINO");
		waypoints.islanded=false;
		disableLoadDrag=false;
	}
		
	private GameObject bus1obj,bus2obj,bus3obj,bus4obj,bus5obj,bus6obj;
	private GameObject frontwheel, backwheel;
	bool fronthit;
	bool backhit;
	/// <summary>
	/// Stone, bomb and camera-change triggers deactivate their own objects after raising their
	/// flag, so each of them fires once; front and back only set local flags.
	/// </summary>
	void OnTriggerEnter(Collider other)
		{					
			if(other.gameObject.name == "front")
			{
				fronthit = true;
			}
			if(other.gameObject.name == "back")
			{
				backhit = true;
			}
			if(other.gameObject.name=="bus1trig"){
			moveCarNow.startnow1 = true;
			bus1obj.gameObject.SetActive(false);				
			}	
			if(other.gameObject.name=="bus2trig"){
			moveCarNow.startnow2 = true;				
			bus2obj.gameObject.SetActive(false);				
			}	
			if(other.gameObject.name=="bus3trig"){
			moveCarNow.startnow3 = true;
			bus3obj.gameObject.SetActive(false);				
			}	
			if(other.gameObject.name=="bus4trig"){
			moveCarNow.startnow4 = true;				
			bus4obj.gameObject.SetActive(false);				
			}
			if(other.gameObject.name=="bus5trig"){
			moveCarNow.startnow5 = true;
			bus3obj.gameObject.SetActive(false);				
			}	
			if(other.gameObject.name=="bus6trig"){
			moveCarNow.startnow6 = true;				
			bus4obj.gameObject.SetActive(false);				
			}
			// camchange turns iscamerachange on, and camchange1 turns it off again while setting
			// temp.
			if(other.gameObject.name=="camchange")
			{
			iscamerachange = true;				
			camerachange.gameObject.SetActive(false);	
			}
			if(other.gameObject.name=="camchange1")
			{
				temp = true;
				iscamerachange = false;
				camerachange1.gameObject.SetActive(false);	
			}
			if(other.gameObject.name=="stonetrigger1")
			{
				stonefollow1=true;
				stonetrigger1.gameObject.SetActive(false);
			}
			if(other.gameObject.name=="stonetrigger2")
			{
				stonefollow2=true;
				stonetrigger2.gameObject.SetActive(false);
			}
			if(other.gameObject.name=="stonetrigger3")
			{
				stonefollow3=true;
				stonetrigger3.gameObject.SetActive(false);
			}
			if(other.gameObject.name=="bombtrigger")
			{
				bombfollow=true;
				bombtrigger.gameObject.SetActive(false);					
			}
			if(other.gameObject.name=="bombtrigger2")
			{
				bombfollow2=true;
				bombtrigger2.gameObject.SetActive(false);					
			}
			if(other.gameObject.name=="bombtrigger3")
			{
				bombfollow3=true;
				bombtrigger3.gameObject.SetActive(false);					
			}
			if(other.gameObject.name=="bombtrigger4")
			{
				bombfollow4=true;
				bombtrigger4.gameObject.SetActive(false);					
			}
		}
		
	void dooropen()
	{
	}
	void doorclose(){
	}
	
	/// <summary>
	/// Freezes the car and hides the controls for the passenger stop; forcontrols, started by name,
	/// undoes this after 12 seconds.
	/// </summary>
	void waitforpassenger()
	{
		dest1move=true;
		newsmoothfollow.showbtns=false;
		multitouch.controls.gameObject.SetActive(false);
		passcamera=true;
		StartCoroutine("forcontrols");
		transform.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
	}
		
	IEnumerator forcontrols()
	{
		yield return new WaitForSeconds(12);
		// FreezeAll is exactly the position bits plus the rotation bits, so clearing both leaves
		// no constraints.
		rigidbody.constraints &= ~RigidbodyConstraints.FreezePosition & ~RigidbodyConstraints.FreezeRotation;
		passcamera=false;
		newsmoothfollow.stopcam=false;
		dest1.gameObject.SetActive(false);
		moveto.dest1crowd=false;
		multitouch.controls.gameObject.SetActive(true);
		rigidbody.drag = .5f;
		newsmoothfollow.showbtns=true;
		print("after wait");
		// Goods becomes visible only when the passenger stop ends.
		Goods.SetActive(true);
		dest1.gameObject.SetActive(false);
	}
	IEnumerator waitforgateopen(float sec)
	{
		// A drag of 1000 all but halts the car while the gate opens; a pedal press in Update
		// resets it.
		rigidbody.drag = 1000;
		yield return new WaitForSeconds(sec);
		// iTween flattens both gate halves to a z scale of 0 over one second.
		iTween.ScaleTo(gate1.gameObject,iTween.Hash("z",0,"time",1,"delay",0.01,"easetype","easeincubic"));
		iTween.ScaleTo(gate2.gameObject,iTween.Hash("z",0,"time",1,"delay",0.01,"easetype","easeincubic"));
		// wheelWeight is a JCar field: the entry gate sets it to 8, and the exit gate sets 13 on
		// level 3 and 11 otherwise.
		wheelWeight = 8f;
		gatecolliderentry.gameObject.SetActive(false);
	}
	
	IEnumerator waitforexitgateopen(float sec)
	{
		yield return new WaitForSeconds(sec);
		gatecolliderexit.gameObject.SetActive(false);
		iTween.ScaleTo(gat1exit.gameObject,iTween.Hash("z",0,"time",1,"delay",0.01,"easetype","easeincubic"));
		iTween.ScaleTo(gat2exit.gameObject,iTween.Hash("z",0,"time",1,"delay",0.01,"easetype","easeincubic"));
		if(currentlevel==3)
			wheelWeight = 13f;
		else
		wheelWeight = 11f;
	}
		
	/// <summary>
	/// GameObject.Find skips inactive objects, so a destination point reads as absent once it is
	/// deactivated, while its dest field keeps the last object found.
	/// </summary>
	void checkdestinations()
	{
		if(GameObject.Find("destinationpoint1")!=null)
		{
			dest1=GameObject.Find("destinationpoint1");
			destinaion1 =true;
		}
		else{
			destinaion1 =false;
		}
		if(GameObject.Find("destinationpoint2")!=null)
		{
			dest2=GameObject.Find("destinationpoint2");
			destinaion2 =true;
		}
		else
		{
			destinaion2 =false;
		}
		if(GameObject.Find("destinationpoint3")!=null)
		{
			dest3=GameObject.Find("destinationpoint3");
			destinaion3 =true;
		}
		else
		{
			destinaion3 =false;
		}
	}
	/// <summary>
	/// Hit-tests a screen position against the HUD GUITextures; the pause and skip buttons respond
	/// only while their objects are active.
	/// </summary>
	void MovementControl(Vector2 position) //clicking on screen
	{
		if(pausesymbol.GetScreenRect().Contains(position) && pausesymbol.gameObject.activeInHierarchy)
		{
			rearcamera.gameObject.SetActive(false);
			camborder.gameObject.SetActive(false);
			pausebg.gameObject.SetActive(true);
			// Pausing freezes time and mutes audio, and nothing in this method restores either.
			Time.timeScale=0.0f;
			if(AudioListener.volume!=0.0f)
				AudioListener.volume=0.0f;
			newsmoothfollow.showbtns=false;
		}
		if(Torchsymbol.GetScreenRect().Contains(position))
		{
		}
		if(skip.GetScreenRect().Contains(position) && skip.gameObject.activeInHierarchy)
		{
			newsmoothfollow.SkipIt();
			skip.gameObject.SetActive(false);
		}
		if(currentlevel==1)
		{
			if(HelpPop.guiTexture.GetScreenRect().Contains(position))
				{
				HelpPop.gameObject.SetActive(false);
				}
		}
		
	}
	/// <summary>
	/// ctrle pairs dooropen with doorclose: it is 0 before the door opens and 1 until it closes.
	/// After the wait the level fails.
	/// </summary>
	IEnumerator waitForEscape(float sec)
	{
		newsmoothfollow.showbtns=false;
		multitouch.controls.gameObject.SetActive(false);
		rigidbody.drag = 1000;
		if(ctrle==0){
			dooropen();
			ctrle=1;
			}	
		passcamera=true;
		yield return new WaitForSeconds(sec);
		if(ctrle==1){
			doorclose();
			ctrle=0;
			}	
		passcamera=false;
		LevelFail();
	}
	/// <summary>
	/// Stops the car, then after sec saves the TimeManager time text under the Time key and loads
	/// LEVELUPCASINO, or GameWinPageee on level 10.
	/// </summary>
	IEnumerator wait(float sec)
	{
		rigidbody.drag = 1000;
		yield return new WaitForSeconds(sec);
		if(currentlevel!=10)
		{
			string timeText=GameObject.FindWithTag("MainCamera").GetComponent<TimeManager>().GuiTimeText();
			PlayerPrefs.SetString("Time", timeText);
			Application.LoadLevel("LEVELUPCASINO");
		}
		else if(currentlevel==10)
			Application.LoadLevel("GameWinPageee");
	}
	IEnumerator wait1(float sec)
	{
		yield return new WaitForSeconds(sec);
		Application.LoadLevel("GameWinPageee");
	}
	void OnGUI()  //Game GUI Buttons...
	{
		GUIStyle noPadding = new GUIStyle();
		noPadding.padding= new RectOffset(0, 0, 0, 0);
		if (newsmoothfollow.showbtns)
		{
			if(!levelcomplete)
			{	
				// The camera button cycles camview through 2, 3, 4 and back to 2, and is hidden
				// once the level is complete.
				if(GUI.Button(new Rect(Screen.width/12 , Screen.height/50 , Screen.width /10, Screen.height /10),camsymbol, noPadding))
				{
					if(camview<4)
						camview+=1;
					else
						camview=2;
				}
			}	
			if(newsmoothfollow.showbtns)
			{		
				// Controls are re-enabled on every GUI pass while the buttons show; the
				// levelcomplete check after this hides them again, so completion wins.
				multitouch.controls.SetActive(true);
				rigidbody.isKinematic = false;
				disableLoadDrag=true;
				showStart = false;
				started = true;
			}
			
			if(levelcomplete || lvlcomplete)
				multitouch.controls.SetActive(false);
				
			if(camview==3)
			{
				if(!levelcomplete || lvlcomplete)
					if(newsmoothfollow.showbtns && !pausebg.gameObject.activeInHierarchy)
					{
					}
			}
			
		}
	}
		
	public bool  ispark1=false;
	public bool  ispark2=false;
	public bool  ispark3=false;
	public bool  ispark4=false;	
	
	/// <summary>
	/// dest1move is set by waitforpassenger and gates the prison gate colliders.
	/// </summary>
	public static bool  dest3move=false;
	public static bool  dest2move=false;
	public static bool  dest1move=false;
	
	
	/// <summary>
	/// Set by checkdestinations each frame; true while the matching destination point is active.
	/// </summary>
	public static bool destinaion1=false;
	public static bool destinaion2=false;
	public static bool destinaion3=false;
	
	GameObject camerachange,camerachange1 ;
	GameObject gatecolliderentry,gatecolliderexit;
	GameObject stonetrigger1,stonetrigger2,stonetrigger3;
	GameObject bombtrigger,bombtrigger2,bombtrigger3,bombtrigger4;
	int ctrl=0;
	int cntrl2 = 0;
	
	/// <summary>
	/// Raised during the passenger stop and in waitForEscape.
	/// </summary>
	public static bool passcamera= false;

	public GameObject CamAtpark_Pos;
	bool started = false;
	GameObject dest;
	public static bool lvlcomplete = false;
	bool obsOnTruck;
	bool showStart=false;
	/// <summary>
	/// Cleared in Awake and LevelFail, and set while the on-screen buttons show.
	/// </summary>
	public static bool disableLoadDrag;
	int ctrle=0;
}
