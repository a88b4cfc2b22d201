/*
 * Shows the level-incomplete panel. Start sizes each GUITexture from a 1280x800 design layout,
 * then tweens borders, panel, title and buttons into place with staggered delays and schedules an
 * ad action 1.2 seconds later. Update passes left clicks to MovementControl, which replays the
 * current level, opens more games or returns home.
 */
using UnityEngine;

public class LevelIncomplete : MonoBehaviour
{
	public GUITexture BgLF;
	public GUITexture TitleLF;
	public GUITexture ReplayLF;
	public GUITexture HomeLF;
	public GUITexture MoreLF;
	public GUITexture Border1;
	public GUITexture Border2;
	public GUITexture BgL;
	public GUITexture BgTitle;
	
	/// <summary>
	/// Design resolution; GuiTextureSizer scales each axis separately against it.
	/// </summary>
	private float GUIPageWidth = 1280;
	private float GUIPageHeight = 800;
	// Use this for initialization
	void Start ()
	{
		GuiTextureSizer(TitleLF, 492, 108);
		GuiTextureSizer(BgLF, 861, 541);
		GuiTextureSizer(ReplayLF, 145, 133);
		GuiTextureSizer(HomeLF, 128, 117);
		GuiTextureSizer(MoreLF, 128, 117);
		GuiTextureSizer(BgTitle, 666, 368);
		GuiTextureSizer(BgL, 1280, 800);
		GuiTextureSizer(Border1, 1280 , 146 );
		GuiTextureSizer(Border2, 1280 , 166 );
		//Border animations....   
		
		iTween.MoveTo (Border1.gameObject,iTween.Hash
	               ("x" , 0 , "y", 0.85 , "z" , 0.5 , "islocal" , true , "time", 0.5  , "delay", 0 ,"easetype",  iTween.EaseType.easeInOutQuad )); 
		
		iTween.MoveTo (Border2.gameObject,iTween.Hash
	               ("x" , 0 , "y", 0 , "z" ,  0.5 , "islocal" , true , "time", 0.5  , "delay", 0, "easetype",  iTween.EaseType.easeInOutQuad )); 
		
		//Buttons animations....
		iTween.MoveTo (HomeLF.gameObject,iTween.Hash
	               ("x" , 0.318 , "y", 0.25 , "z" , 3 , "islocal" , true , "time", 0.5  , "delay", 0.75 , "easetype",  iTween.EaseType.easeOutSine)); 
		
		// The panel, title and borders start at once, BgTitle follows at 0.4 s, Replay at 0.5 s,
		// and Home and More at 0.75 s; all targets are local positions.
		iTween.MoveTo (ReplayLF.gameObject,iTween.Hash
	               ("x" ,  0.44 , "y",  0.4 , "z" , 3 , "islocal" , true , "time", 0.5  , "delay", 0.5  , "easetype",  iTween.EaseType.easeOutSine)); 
		
		iTween.MoveTo (MoreLF.gameObject,iTween.Hash
	               ("x" , 0.58 , "y", 0.25  , "z" , 3 , "islocal" , true , "time", 0.5  , "delay", 0.75  , "easetype",  iTween.EaseType.easeOutSine)); 
		
		//Panel animation....  
		iTween.MoveTo (BgLF.gameObject,iTween.Hash
	               ("x" , 0.16 , "y", 0.1  , "z" , 2 , "islocal" , true , "time", 1  , "delay", 0 , "easetype",  iTween.EaseType.easeOutElastic ));  
		
		//Title Animations....
		iTween.MoveTo (BgTitle.gameObject,iTween.Hash
	               ("x" , 0.24 , "y", 0.52  , "z" , 3.1f , "islocal" , true , "time", 0.75  , "delay", 0.4 , "easetype",  iTween.EaseType.easeOutSine ));  
		
		iTween.MoveTo (TitleLF.gameObject,iTween.Hash
	               ("x" , 0.3  , "y", 0.854  , "z" , 2 , "islocal" , true , "time", 1   , "delay", 0  ,"easetype",  iTween.EaseType.easeOutSine ));  
		// Fires once, 1.2 s after Start; on Android it runs the level-fail page action, and
		// elsewhere it only logs.
		Invoke("Ad_LvlFail_RunAction" , 1.2f);
	}
 
	void GuiTextureSizer(GUITexture GUITextureName ,float GUITextureWidth ,float  GUITextureHeight)
	{
		// Width and height scale independently, so the aspect follows the screen: a 145x133 button
		// on 1920x1080 becomes 217.5x179.55. The inset starts at 0,0, so the texture's lower-left
		// corner sits at its transform position.
		GUITextureName.pixelInset = new Rect (0,0,Screen.width* (GUITextureWidth/GUIPageWidth), Screen.height* (GUITextureHeight/GUIPageHeight));  
	 
		
	}
	// Update is called once per frame
	void Update ()
	{
		
		if(Input.GetMouseButtonDown(0)&& !WebViewTest.ismoreGamesShowing)
		{
			MovementControl(Input.mousePosition);
		}		
	}
	
	
	 
	void MovementControl(Vector2 position)
	{
	 
		// Each rect is checked separately against the raw click point. Replay sets the same
		// "LEVEL" + currentlevel name as LevelFailFinal before loading LoadingPage.
		if(ReplayLF.GetScreenRect().Contains(position))
		{
			NewLoading.levelName = "LEVEL" + JControlledCar.currentlevel;
			newsmoothfollow.showbtns=false;
			Application.LoadLevel ("LoadingPage");
			print ("rePlay Pressed");
			
				
		}
		
		if(MoreLF.GetScreenRect().Contains(position))
		{
			gameConfigs.moreGames();
			
			print ("MoreLF Pressed");
		}
		
		
		if(HomeLF.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("CasinoPages");
			print ("HomeLF Pressed");
		}
		
		
	}
	void Ad_LvlFail_RunAction() {
		if(Application.platform == RuntimePlatform.Android)
		{
			gameConfigs.mee.runActions(LoadXML.LEVELFAIL_page , 1 ) ;	
			print("Ad_LvlFail_RunAction is Calling In Mobile");
		}
		else
		{
			print("Ad_LvlFail_RunAction is Calling But You Dont Have Device!!!");
		}
	}
}
