/*
 * Runs the level-fail screen. On start it caches scene objects by name, saves the level's score
 * and unlock progress to PlayerPrefs, sizes its GUI textures for the current screen and tweens the
 * buttons and camera into place. Each frame Update scrolls the sky, spins tyres and rotor fans,
 * and loops the road, hills and helicopter between fixed x bounds. Meanwhile two coroutines keep
 * restarting each other to bounce the car and truck bodies. Clicks go to clickcontrol, which loads
 * the home scene or reloads the current level, and OnGUI draws the level score and the stored
 * total.
 */
using UnityEngine;
using System.Collections;
public class LevelFailFinal : MonoBehaviour {
	/// <summary>
	/// Parent whose child GUITexture components are collected into levelfailtextures in Start.
	/// </summary>
	public GameObject levelfail;
	GUITexture[] levelfailtextures;
	/// <summary>
	/// Every GUITexture under this object; resolutionIndependent resizes each of them once in
	/// Start.
	/// </summary>
	GUITexture[] allscreens;
	GameObject snowroad1;
	GameObject snowroad2;
	GameObject cartyre1;
	GameObject cartyre2;
	GameObject trucktyre1;
	GameObject trucktyre2;
	GameObject trucktyre3;
	GameObject trucktyre4;
	GameObject snowhill1;
	GameObject snowhill2;
	GameObject snowhill3;
	GameObject snowhill4;
	GameObject snowhill5;
	GameObject menuSky1;
	GameObject helicopter;
	GameObject carbody;
	public GameObject carbodymainposs;
	public GameObject carbodyupposs;
	GameObject truckbody;
	public GameObject truckbodymainposs;
	public GameObject truckbodyupposs;
	GameObject helitopfan;
	GameObject helibakfan;
	
	/// <summary>
	/// Scratch results shared by the buttoncalculations helpers; they hold the values for the last
	/// texture sized and are read straight after that call.
	/// </summary>
	float aspect,scaledwidth,widthdivisor,heightdivisor;
	public GameObject buttonsmain;
	public GameObject buttonsright;
	
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray ();
	int levelscore;
	/// <summary>
	/// Static, so a value set before this scene loads is still present in Start, where it is saved
	/// only if it beats the stored LevelsUnlocked.
	/// </summary>
	public static int unlocklevel;
	public GameObject camposs;
	/// <summary>
	/// Euler angles the camera turns to in levefailin, alongside the move to camposs.
	/// </summary>
	Vector3 camrotate = new Vector3(42.81836f,34.54951f,0.3156074f);
	public Camera cam;
	bool scoreDelay;
	public Font scoreFont;
	GUIStyle textStyle = new GUIStyle();
	void Start () {
		levelfailtextures = levelfail.transform.GetComponentsInChildren<GUITexture>();
		allscreens = transform.GetComponentsInChildren<GUITexture>();
		
		// GameObject.Find returns null for missing or inactive objects, and Update dereferences
		// all of these every frame, so each named object must exist and be active when the scene
		// starts.
		snowroad1 = GameObject.Find ("SnowroadMenu1");
		snowroad2 = GameObject.Find ("SnowroadMenu2");
		cartyre1 = GameObject.Find ("cop menu car tyre1");
		cartyre2 = GameObject.Find ("cop menu car tyre2");
		trucktyre1 = GameObject.Find ("trucktyre1");
		trucktyre2 = GameObject.Find ("trucktyre2");
		trucktyre3 = GameObject.Find ("trucktyre3");
		trucktyre4 = GameObject.Find ("trucktyre4");
		snowhill1 = GameObject.Find ("snowhill1");
		snowhill2 = GameObject.Find ("snowhill2");
		snowhill3 = GameObject.Find ("snowhill3");
		snowhill4 = GameObject.Find ("snowhill4");
		snowhill5 = GameObject.Find ("snowhill5");
		menuSky1 = GameObject.Find("Menuclouds");
		carbody = GameObject.Find("policecarbody");
		truckbody = GameObject.Find("ArmyTruckbody");
		helitopfan = GameObject.Find("helifan");
		helibakfan = GameObject.Find("helibackfan");
		helicopter = GameObject.Find("helicopter");
		// Starts the bounce loop; carbodyanim and carbodymain keep starting each other, so it runs
		// for as long as this object's coroutines do.
		StartCoroutine("carbodyanim");
		resolutionIndependent();
		// Adds levelscore to the saved total before it is zeroed below, so OnGUI's second label
		// already includes it.
		PlayerPrefs.SetInt( gameEnum.Score ,(PlayerPrefs.GetInt(gameEnum.Score)+levelscore));
		// Progress only moves forward: a lower unlocklevel leaves the saved value unchanged.
		if(unlocklevel>PlayerPrefs.GetInt( gameEnum.LevelsUnlocked ))
		{
			PlayerPrefs.SetInt( gameEnum.LevelsUnlocked ,unlocklevel);
		}
		print( PlayerPrefs.GetInt( gameEnum.LevelsUnlocked ));
		levelscore=0;
		levefailin();
		StartCoroutine("foradd");
	}
	void levefailin()
	{
		 // Setbox fades to half alpha, then delays of 0.9, 1.0 and 1.1 seconds slide MoreGames,
		 // Home and Replay to buttonsmain's x one after another. The camera starts almost at once
		 // and reaches its end pose after 1.5 seconds.
		 iTween.FadeTo (GameObject.Find("Setbox").gameObject, iTween.Hash ("alpha",0.5, "time",0.8f,"delay",0.5,"easetype" , "easeInExpo" ));
		iTween.MoveTo (GameObject.Find("MoreGames").gameObject, iTween.Hash ("x",buttonsmain.transform.position.x, "time",0.8f,"delay",0.9,"easetype" , "easeInExpo" ));
		iTween.MoveTo (GameObject.Find("Home").gameObject, iTween.Hash ("x",buttonsmain.transform.position.x, "time",0.8f,"delay",1.0,"easetype" , "easeInExpo" ));
		iTween.MoveTo (GameObject.Find("Replay").gameObject, iTween.Hash ("x",buttonsmain.transform.position.x, "time",0.8f,"delay",1.1,"easetype" , "easeInExpo" ));
		iTween.MoveTo (cam.gameObject, iTween.Hash ("x",camposs.transform.position.x, "y",camposs.transform.position.y, "z",camposs.transform.position.z, "time",1.5f,"delay",0.01,"easetype" , "easeInOutQuint" ));
		iTween.RotateTo(cam.gameObject,iTween.Hash("x", camrotate.x,"y", camrotate.y,"z", camrotate.z,"time", 1.5f,"delay", 0.01,"easetype", "easeInOutQuint"));
	}
	IEnumerator foradd()
	{
		yield return new WaitForSeconds(0.3f);
		StopCoroutine("foradd");
	}
	/// <summary>
	/// Waits 0.11 s, tweens both bodies to their up markers over 0.1 s, then hands off to
	/// carbodymain, which does the same toward the main markers and hands back.
	/// </summary>
	IEnumerator carbodyanim(){
		yield return new WaitForSeconds(0.11f);
		iTween.MoveTo(carbody.gameObject, iTween.Hash("y", carbodyupposs.transform.position.y, "time", 0.1f, "delay", 0.01));
		iTween.MoveTo(truckbody.gameObject,iTween.Hash("y",truckbodyupposs.transform.position.y,"time",0.1f,"delay",0.01));
		StopCoroutine("carbodyanim");
		StartCoroutine("carbodymain");
	}
	IEnumerator carbodymain(){
		yield return new WaitForSeconds(0.11f);
		iTween.MoveTo(carbody.gameObject, iTween.Hash("y", carbodymainposs.transform.position.y, "time", 0.1f, "delay", 0.01));
		iTween.MoveTo(truckbody.gameObject,iTween.Hash("y",truckbodymainposs.transform.position.y,"time",0.1f,"delay",0.01));
		StartCoroutine("carbodyanim");
		StopCoroutine("carbodymain");
	}
	void Update () {
		// No click is handled while WebViewTest.ismoreGamesShowing is true.
		if(Input.GetMouseButtonDown(0)&& !WebViewTest.ismoreGamesShowing){
			clickcontrol(Input.mousePosition);
			Ray rt = cam.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(rt, out hit, 100)){
			}
		}
		// The offset grows by -0.01 per second of play time, so the cloud texture shifts one full
		// width every 100 seconds.
		menuSky1.renderer.material.mainTextureOffset = new Vector2(Time.time * -0.01f,0);
		// Rates are degrees per second: 1000 for car tyres and 2000 for truck tyres about local x,
		// and 1000 for rotor fans about z.
		cartyre1.transform.Rotate(1000 * Time.deltaTime,0,0);
		cartyre2.transform.Rotate(1000 * Time.deltaTime,0,0);
		trucktyre1.transform.Rotate(2000 * Time.deltaTime,0,0);
		trucktyre2.transform.Rotate(2000 * Time.deltaTime,0,0);
		trucktyre3.transform.Rotate(2000 * Time.deltaTime,0,0);
		trucktyre4.transform.Rotate(2000 * Time.deltaTime,0,0);
		helitopfan.transform.Rotate(0f,0f,1000 * Time.deltaTime);
		helibakfan.transform.Rotate(0f,0f,1000 * Time.deltaTime);
		// Moves 1.6 units per frame rather than per second, so scroll speed follows frame rate.
		// Once world x reaches 3612 the piece jumps back to 2904. The second check runs in the
		// same frame, so a step that crosses 3612 is reset at once.
		if(snowroad1.transform.position.x < (3612))
		{
			snowroad1.transform.localPosition = new Vector3(snowroad1.transform.position.x + 1.6f,
			                                                snowroad1.transform.position.y,
			                                                snowroad1.transform.position.z);
		}
		if(snowroad1.transform.position.x >= (3612))
		{
			snowroad1.transform.localPosition = new Vector3(2904,snowroad1.transform.position.y,
			                                                snowroad1.transform.position.z);
		}
			
		if(snowroad2.transform.position.x < (3612))
		{
			snowroad2.transform.localPosition = new Vector3(snowroad2.transform.position.x + 1.6f,
			                                                snowroad2.transform.position.y,
			                                                snowroad2.transform.position.z);
		}
		if(snowroad2.transform.position.x >= (3612))
		{
			snowroad2.transform.localPosition = new Vector3(2904,snowroad2.transform.position.y,
			                                                snowroad2.transform.position.z);
		}

		// Hills follow the same pattern on a wider loop, from 2827 up to 6695.
		if(snowhill1.transform.position.x < (6695))
		{
			snowhill1.transform.localPosition = new Vector3(snowhill1.transform.position.x + 1.6f,
			                                                snowhill1.transform.position.y,
			                                                snowhill1.transform.position.z);
		}
		if(snowhill1.transform.position.x >= (6695))
		{
			snowhill1.transform.localPosition = new Vector3(2827,snowhill1.transform.position.y,
			                                                snowhill1.transform.position.z);
		}
		
		if(snowhill2.transform.position.x < (6695))
		{
			snowhill2.transform.localPosition = new Vector3(snowhill2.transform.position.x + 1.6f,
			                                                snowhill2.transform.position.y,
			                                                snowhill2.transform.position.z);
		}
		if(snowhill2.transform.position.x >= (6695))
		{
			snowhill2.transform.localPosition = new Vector3(2827,snowhill2.transform.position.y,
			                                                snowhill2.transform.position.z);
		}

		if(snowhill3.transform.position.x < (6695))
		{
			snowhill3.transform.localPosition = new Vector3(snowhill3.transform.position.x + 1.6f,
			                                                snowhill3.transform.position.y,
			                                                snowhill3.transform.position.z);
		}
		if(snowhill3.transform.position.x >= (6695))
		{
			snowhill3.transform.localPosition = new Vector3(2827,snowhill3.transform.position.y,
			                                                snowhill3.transform.position.z);
		}
		
		if(snowhill4.transform.position.x < (6695))
		{
			snowhill4.transform.localPosition = new Vector3(snowhill4.transform.position.x + 1.6f,
			                                                snowhill4.transform.position.y,
			                                                snowhill4.transform.position.z);
		}
		if(snowhill4.transform.position.x >= (6695))
		{
			snowhill4.transform.localPosition = new Vector3(2827,snowhill4.transform.position.y,
			                                                snowhill4.transform.position.z);
		}
		
		if(snowhill5.transform.position.x < (6695))
		{
			snowhill5.transform.localPosition = new Vector3(snowhill5.transform.position.x + 1.6f,
			                                                snowhill5.transform.position.y,
			                                                snowhill5.transform.position.z);
		}
		if(snowhill5.transform.position.x >= (6695))
		{
			snowhill5.transform.localPosition = new Vector3(2827,snowhill5.transform.position.y,
			                                                snowhill5.transform.position.z);
		}
		
		// The helicopter drifts the other way at 0.1 units per frame and wraps from 3230 back to
		// 3480.
		if(helicopter.transform.position.x > (3230))
		{
			helicopter.transform.localPosition = new Vector3(helicopter.transform.position.x - 0.1f,
			                                                helicopter.transform.position.y,
			                                                helicopter.transform.position.z);
		}
		if(helicopter.transform.position.x <= (3230))
		{
			helicopter.transform.localPosition = new Vector3(3480,helicopter.transform.position.y,
			                                                helicopter.transform.position.z);
		}
	}
	void OnGUI()
	{
		// Font size scales to 1/35 of screen width, e.g. 1280 px gives 36.
		textStyle.fontSize = Screen.width/35;
      		textStyle.normal.textColor = Color.white;

		textStyle.font = scoreFont;
		// Labels sit about 45.6% across (width / 2.191) and at about 44% and 59% down, each in a
		// fixed 200x100 rect. The first shows levelscore, the second the saved Score total.
		GUI.Label(new Rect(Screen.width/2.191f,Screen.height/2.25f, 200, 100), string.Empty + levelscore.ToString(),textStyle); 
		GUI.Label(new Rect(Screen.width/2.191f,Screen.height/1.7f, 200, 100), string.Empty + PlayerPrefs.GetInt(gameEnum.Score).ToString(),textStyle); 
	}
	void clickcontrol(Vector2 position){
		// Both checks run on every click, each against the raw mouse point in screen pixels; Home
		// loads CasinoPages.
		if(GameObject.Find("Home").guiTexture.GetScreenRect().Contains(position)){
			Application.LoadLevel("CasinoPages");
		}
		if(GameObject.Find("Replay").guiTexture.GetScreenRect().Contains(position)){
			// Builds the name LoadingPage will load, e.g. currentlevel 3 gives "LEVEL3", and
			// clears newsmoothfollow.showbtns before leaving.
			NewLoading.levelName = "LEVEL" + JControlledCar.currentlevel;
			newsmoothfollow.showbtns=false;
			Application.LoadLevel ("LoadingPage");
		}
	}
	void resolutionIndependent() {
		foreach(GUITexture guiTexture in allscreens){
			// Textures tagged bg are stretched to fill the screen, centred on their transform; the
			// rest are scaled from a 1280-wide design.
			if(guiTexture.gameObject.tag!="bg"){
					buttoncalculations( guiTexture.pixelInset.width, guiTexture.pixelInset.height,1280,480);
					// widthdivisor works out to 1280 / design width, so the 480 cancels and a
					// 200x100 button on a 1920-wide screen becomes 300x150. Height also comes from
					// Screen.width, keeping the design aspect, and the negative half-size offsets
					// centre the texture on its position.
					guiTexture.pixelInset = new Rect(-(Screen.width/widthdivisor)/2,
					                                 -(Screen.width/heightdivisor)/2,Screen.width/widthdivisor,Screen.width/heightdivisor);
			}else{
				guiTexture.pixelInset = new Rect(-Screen.width/2, -Screen.height/2, Screen.width, Screen.height);
			}
		}
	}
	void aspectfun(float buttonwidth, float buttonheight){
		aspect = buttonwidth / buttonheight;
	}
	void scaledwidthfun(float buttonwidth, float pageres, float minscreen){
		scaledwidth = buttonwidth * minscreen / pageres;
	}
	void widthdivisorfun(float minscreen, float scaledwidth){
		widthdivisor = minscreen / scaledwidth;
	}
	void heightdivisorfun(){
		heightdivisor = aspect * widthdivisor;
	}
	/// <summary>
	/// Order matters: scaledwidth must be set before widthdivisorfun and widthdivisor before
	/// heightdivisorfun. Example: a 200x100 button gives aspect 2, scaledwidth 75, widthdivisor 6.4
	/// and heightdivisor 12.8, so a 1280-wide screen gives 200x100 again.
	/// </summary>
	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen){
		aspectfun (buttonwidth, buttonheight);
		scaledwidthfun (buttonwidth, pageres, minscreen);
		widthdivisorfun (minscreen, scaledwidth);
		heightdivisorfun ();
	}
}
