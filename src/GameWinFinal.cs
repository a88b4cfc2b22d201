/*
 * Runs a level-won screen. Start looks up scene objects by name, starts a pair of bounce
 * coroutines, resizes the GUI textures, adds 200 to the saved score and animates the buttons and
 * camera into place with iTween. Update spins the tyres and fans and scrolls the sky each frame,
 * and it moves the road, hills and helicopter, sending each back to a start x when it passes a
 * limit. OnGUI draws the level score and the saved total, and clicks on Home or Replay load other
 * scenes. Every object named in Start must exist in the scene, or the first access to it in Update
 * throws.
 */
using UnityEngine;
using System.Collections;

public class GameWinFinal : MonoBehaviour {
	public GameObject gamewin;
	private GUITexture[] gamewintextures;
	private GUITexture[] allscreens;
	private GameObject snowroad1;
	private GameObject snowroad2;
	private GameObject cartyre1;
	private GameObject cartyre2;
	private GameObject trucktyre1,trucktyre2,trucktyre3,trucktyre4;
	private GameObject snowhill1;
	private GameObject snowhill2;
	private GameObject snowhill3;
	private GameObject snowhill4;
	private GameObject snowhill5;
	private GameObject menuSky1;
	private GameObject helicopter;
	private GameObject carbody;
	/// <summary>
	/// Only the y of these marker objects is used, as the low and raised positions between which
	/// the car and truck bodies bounce.
	/// </summary>
	public GameObject carbodymainposs;
	public GameObject carbodyupposs;
	private GameObject truckbody;
	public GameObject truckbodymainposs;
	public GameObject truckbodyupposs;
	private GameObject helitopfan,helibakfan;
	/// <summary>
	/// Scratch values written by buttoncalculations and read in resolutionIndependent, so they hold
	/// only the latest texture's results.
	/// </summary>
	float aspect,scaledwidth,widthdivisor,heightdivisor;
	public GameObject buttonsmain,buttonsright,camposs;
	public Camera cam;
	private RaycastHit hit = new RaycastHit();
	private Ray ray;
	/// <summary>
	/// Euler angles that gamewinin rotates the camera to while it moves to camposs.
	/// </summary>
	private Vector3 camrotate = new Vector3(42.81836f, 34.54951f, 0.3156074f);
	/// <summary>
	/// Fixed at 200 in Start; OnGUI shows it beside the saved total.
	/// </summary>
	private int levelscore;
	bool scoreDelay;
	GUIStyle textStyle=new GUIStyle();
	public Font scoreFont;

	void Start () {
		GSConfig.checkAchievments();
		gamewintextures = gamewin.transform.GetComponentsInChildren<GUITexture>();
		// Must be filled before resolutionIndependent runs, since that method walks this array.
		allscreens = transform.GetComponentsInChildren<GUITexture>();
		snowroad1 = GameObject.Find("SnowroadMenu1");
		snowroad2 = GameObject.Find("SnowroadMenu2");
		cartyre1 = GameObject.Find("cop menu car tyre1");
		cartyre2 = GameObject.Find("cop menu car tyre2");
		trucktyre1 = GameObject.Find("trucktyre1");
		trucktyre2 = GameObject.Find("trucktyre2");
		trucktyre3 = GameObject.Find("trucktyre3");
		trucktyre4 = GameObject.Find("trucktyre4");
		snowhill1 = GameObject.Find("snowhill1");
		snowhill2 = GameObject.Find("snowhill2");
		snowhill3 = GameObject.Find("snowhill3");
		snowhill4 = GameObject.Find("snowhill4");
		snowhill5 = GameObject.Find("snowhill5");
		menuSky1 = GameObject.Find("Menuclouds");
		carbody = GameObject.Find("policecarbody");
		truckbody = GameObject.Find("ArmyTruckbody");
		helitopfan = GameObject.Find("helifan");
		helibakfan = GameObject.Find("helibackfan");
		helicopter = GameObject.Find("helicopter");
		StartCoroutine("carbodyanim");
		resolutionIndependent();
		// PlayerPrefs.GetInt gives 0 for a missing key, so the first win stores exactly 200.
		levelscore=200;
		PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)+levelscore);
		gamewinin();
	}
	void gamewinin()
	{
		// Staggered delays bring the parts in one after another: Setbox and facebook fade to half
		// alpha from 0.5 s, MoreGames slides at 0.9 s and Home at 1.1 s, to buttonsmain's x only.
		// The camera moves and turns over 1.5 s.
		iTween.FadeTo(GameObject.Find("Setbox").gameObject ,iTween.Hash("alpha",0.5,"time",0.8f,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("MoreGames").gameObject, iTween.Hash("x", buttonsmain.transform.position.x,"time", 0.8f, "delay", 0.9, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Home").gameObject, iTween.Hash("x", buttonsmain.transform.position.x,"time", 0.8f, "delay",1.1, "easetype", "easeInExpo"));
		iTween.FadeTo(GameObject.Find("facebook").gameObject ,iTween.Hash("alpha",0.5,"time",1.3f,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(cam.gameObject, iTween.Hash("x", camposs.transform.position.x, "y", camposs.transform.position.y, "z", camposs.transform.position.z, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuint"));
		iTween.RotateTo(cam.gameObject, iTween.Hash("x", camrotate.x, "y", camrotate.y, "z", camrotate.z, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuint"));
	}
	/// <summary>
	/// Together with carbodymain this makes an endless loop. Each waits 0.11 s, tweens both bodies
	/// for 0.1 s, and then starts the other by name, so the bodies alternate between the raised and
	/// main y.
	/// </summary>
	IEnumerator carbodyanim()
	{
		yield return new WaitForSeconds(0.11f);
		iTween.MoveTo(carbody.gameObject, iTween.Hash("y", carbodyupposs.transform.position.y, "time", 0.1f, "delay", 0.01));
		iTween.MoveTo(truckbody.gameObject, iTween.Hash("y", truckbodyupposs.transform.position.y, "time", 0.1f, "delay", 0.01));
		StopCoroutine("carbodyanim");
		StartCoroutine("carbodymain");
	}
	IEnumerator carbodymain()
	{
		yield return new WaitForSeconds(0.11f);
		iTween.MoveTo(carbody.gameObject, iTween.Hash("y", carbodymainposs.transform.position.y, "time", 0.1f, "delay", 0.01));
		iTween.MoveTo(truckbody.gameObject, iTween.Hash("y", truckbodymainposs.transform.position.y, "time", 0.1f, "delay", 0.01));
		StartCoroutine("carbodyanim");
		StopCoroutine("carbodymain");
	}
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			// clickcontrol gets the raw mouse position in screen pixels, the same space that
			// GUITexture.GetScreenRect uses.
			clickcontrol(Input.mousePosition);
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 100))
			{
			}	
		}
		// The offset grows with Time.time at -0.01 per second, so the cloud texture scrolls
		// steadily.
		menuSky1.renderer.material.mainTextureOffset = new Vector2 (Time.time * -0.01f, 0f);
		// The tyres turn 1000 degrees per second about x, and the truck tyres 2000. The fans below
		// turn 1000 degrees per second about z. Scaling by deltaTime keeps these rates the same at
		// any frame rate.
		cartyre1.transform.Rotate ( 1000 * Time.deltaTime , 0f, 0f); 
		cartyre2.transform.Rotate ( 1000 * Time.deltaTime , 0f, 0f); 
		trucktyre1.transform.Rotate ( 2000 * Time.deltaTime , 0f, 0f); 
		trucktyre2.transform.Rotate ( 2000 * Time.deltaTime , 0f, 0f); 
		trucktyre3.transform.Rotate ( 2000 * Time.deltaTime , 0f, 0f); 
		trucktyre4.transform.Rotate ( 2000 * Time.deltaTime , 0f, 0f); 

		helitopfan.transform.Rotate ( 0f, 0f,1000 * Time.deltaTime );
		helibakfan.transform.Rotate ( 0f, 0f,1000 * Time.deltaTime );


	// Road pieces move 1.6 units per frame. For example, a piece at x 3611 moves to 3612.6, then
	// meets the second test and is sent back to 2904, so it loops over a span of 708.
	if(snowroad1.transform.position.x<3612){
			snowroad1.transform.localPosition =new Vector3(snowroad1.transform.position.x+1.6f, snowroad1.transform.position.y,snowroad1.transform.position.z );
		}
		if(snowroad1.transform.position.x>=3612)
		{
			snowroad1.transform.localPosition=new Vector3(2904, snowroad1.transform.position.y,snowroad1.transform.position.z );
		}
		
		if(snowroad2.transform.position.x<3612){
			snowroad2.transform.localPosition =new Vector3(snowroad2.transform.position.x+1.6f, snowroad2.transform.position.y,snowroad2.transform.position.z );
		}
		if(snowroad2.transform.position.x>=3612)
		{
			snowroad2.transform.localPosition=new Vector3(2904, snowroad2.transform.position.y,snowroad2.transform.position.z );
		}

		// Hills move in the same way, 1.6 per frame from 2827 up to 6695 before they are sent
		// back.
		if(snowhill1.transform.position.x<6695){
			snowhill1.transform.localPosition =new Vector3(snowhill1.transform.position.x+1.6f, snowhill1.transform.position.y,snowhill1.transform.position.z );
		}
		if(snowhill1.transform.position.x>=6695)
		{
			snowhill1.transform.localPosition=new Vector3(2827, snowhill1.transform.position.y,snowhill1.transform.position.z );
		}
		
		if(snowhill2.transform.position.x<6695){
			snowhill2.transform.localPosition =new Vector3(snowhill2.transform.position.x+1.6f, snowhill2.transform.position.y,snowhill2.transform.position.z );
		}
		if(snowhill2.transform.position.x>=6695)
		{
			snowhill2.transform.localPosition=new Vector3(2827, snowhill2.transform.position.y,snowhill2.transform.position.z );
		}
		
		if(snowhill3.transform.position.x<6695){
			snowhill3.transform.localPosition =new Vector3(snowhill3.transform.position.x+1.6f, snowhill3.transform.position.y,snowhill3.transform.position.z );
		}
		if(snowhill3.transform.position.x>=6695)
		{
			snowhill3.transform.localPosition=new Vector3(2827, snowhill3.transform.position.y,snowhill3.transform.position.z );
		}
		
		if(snowhill4.transform.position.x<6695){
			snowhill4.transform.localPosition =new Vector3(snowhill4.transform.position.x+1.6f, snowhill4.transform.position.y,snowhill4.transform.position.z );
		}
		if(snowhill4.transform.position.x>=6695)
		{
			snowhill4.transform.localPosition=new Vector3(2827, snowhill4.transform.position.y,snowhill4.transform.position.z );
		}
		
		if(snowhill5.transform.position.x<6695){
			snowhill5.transform.localPosition =new Vector3(snowhill5.transform.position.x+1.6f, snowhill5.transform.position.y,snowhill5.transform.position.z );
		}
		if(snowhill5.transform.position.x>=6695)
		{
			snowhill5.transform.localPosition=new Vector3(2827, snowhill5.transform.position.y,snowhill5.transform.position.z );
		}
		// The helicopter moves the other way, 0.1 per frame from 3480 down to 3230, and then jumps
		// back to 3480.
		if(helicopter.transform.position.x>3230){
			helicopter.transform.localPosition =new Vector3(helicopter.transform.position.x-0.1f, helicopter.transform.position.y,helicopter.transform.position.z );
		}
		if(helicopter.transform.position.x<=3230)
		{
			helicopter.transform.localPosition=new Vector3(3480, helicopter.transform.position.y,helicopter.transform.position.z );
		}
	}
	void OnGUI(){
		// Text scales with screen width, so at 1280 pixels wide the font is 36, since the integer
		// division 1280/35 drops the fraction. Both labels start at about 584 pixels from the
		// left.
		textStyle.fontSize = Screen.width / 35;
		textStyle.normal.textColor = Color.white;
		textStyle.font = scoreFont;
		GUI.Label(new Rect(Screen.width/2.191f,Screen.height/2.25f,200,100), ""+levelscore.ToString(), textStyle);
		// Shows the saved total, which already includes the 200 added in Start.
		GUI.Label(new Rect(Screen.width/2.191f,Screen.height/1.7f,200,100), ""+PlayerPrefs.GetInt(gameEnum.Score).ToString(), textStyle);
	}
	
	void clickcontrol(Vector2 position)
	{
		// The buttons are found by name on every click. Both checks run with no else, and each
		// loads a scene.
		if(GameObject.Find("Home").guiTexture.GetScreenRect().Contains(position) )
		{	
			Application.LoadLevel("CasinoPages");
		}
		if(GameObject.Find("Replay").guiTexture.GetScreenRect().Contains(position) )
		{
			// Before LoadingPage opens, Replay clears newsmoothfollow.showbtns and stores "LEVEL"
			// plus JControlledCar.currentlevel in NewLoading.levelName.
			newsmoothfollow.showbtns = false;
			NewLoading.levelName="LEVEL"+JControlledCar.currentlevel;
			Application.LoadLevel("LoadingPage");
		}
	}
	
	void resolutionIndependent(){
		
		foreach(GUITexture gt in allscreens)
		{
			
			// Textures tagged bg stretch to cover the whole screen. Every other texture is sized
			// from its current pixelInset, so a second call would start from sizes that are
			// already scaled.
			if(gt.gameObject.tag!="bg")
			{
				// The helpers write into shared fields aspect, scaledwidth, widthdivisor and
				// heightdivisor, so each texture must be computed and applied before the next call.
				buttoncalculations(gt.pixelInset.width,gt.pixelInset.height,1280,480);
				// Width becomes Screen.width/widthdivisor and height Screen.width/heightdivisor,
				// centred on the object; a 128 by 64 button gives widthdivisor 10 and heightdivisor
				// 20, so 1/10 and 1/20 of screen width.
				gt.pixelInset = new Rect(-(Screen.width/widthdivisor)/2,-(Screen.width/heightdivisor)/2, Screen.width/widthdivisor, Screen.width/heightdivisor);	
			}else
				gt.pixelInset=new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
		}
	}
	
	void aspectfun(float buttonwidth,float buttonheight)
	{
		aspect= buttonwidth/buttonheight;
	}
	
	/// <summary>
	/// With a 128 by 64 button, pageres 1280 and minscreen 480, aspect is 2 and scaledwidth is
	/// 128*480/1280 = 48.
	/// </summary>
	void scaledwidthfun(float buttonwidth,float pageres,float minscreen ){
		scaledwidth = buttonwidth*minscreen/pageres;
		
	}
	
	/// <summary>
	/// minscreen cancels out here, so widthdivisor always equals pageres/buttonwidth. In the
	/// example that is 480/48 = 10, which is the same as 1280/128.
	/// </summary>
	void widthdivisorfun(float minscreen,float scaledwidth){
		widthdivisor = minscreen/scaledwidth;
		
	}
	
	/// <summary>
	/// This reduces to pageres/buttonheight, 1280/64 = 20 in the example. A button therefore keeps
	/// the share of screen width that it had on a 1280-wide page.
	/// </summary>
	void heightdivisorfun(){
	heightdivisor=aspect*widthdivisor;
	}
	/// <summary>
	/// Order matters: widthdivisorfun needs scaledwidth and heightdivisorfun needs aspect and
	/// widthdivisor. A zero button height or width makes the results divide by zero.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen )
	{
		aspectfun(buttonwidth,buttonheight);
		scaledwidthfun(buttonwidth,pageres,minscreen );
		widthdivisorfun(minscreen,scaledwidth);
		heightdivisorfun();
	}
}
