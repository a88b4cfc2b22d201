/*
 * Runs the level-complete screen. Start scales each GUITexture from a 1280x800 design size to the
 * real screen and slides the panels and buttons in with staggered iTween moves. It then saves
 * progress in PlayerPrefs, unlocks trucks by level, and schedules the ad action and the
 * leaderboard submission. Update sends each left click to MovementControl, which tests it against
 * every button's screen rect, and OnGUI draws the saved time and total score.
 */
using UnityEngine;

public class LeveluP : MonoBehaviour {

	/// <summary>
	/// Start sizes and animates every one of these, so each must be assigned in the Inspector.
	/// </summary>
	public GUITexture BgLC,TitleLC,ReplayLC,HomeLC,MoreLC,Border1,Border2,ShareLC,LeaderLC,AchvLC,NextLC,MenuBG,Star1,Star2,Star3;
	private int levelscore;
	/// <summary>
	/// Static: Start sets it to the level just finished, and the Next button increments it before
	/// building the scene name.
	/// </summary>
	public static int nextlevel;
	private int NextLevel_R;
	private bool scoreDelay;
	public Font scoreFont;
	/// <summary>
	/// Design resolution that GuiTextureSizer scales every inset from.
	/// </summary>
	private float GUIPageWidth = 1280f, GUIPageHeight = 800f;
	private GUIStyle textStyle = new GUIStyle();
	
	void Start()
	{
		GuiTextureSizer (TitleLC, 524f, 51f);
		GuiTextureSizer (BgLC, 861f, 541f);
		GuiTextureSizer (ReplayLC, 89f, 89f);
		GuiTextureSizer (HomeLC, 84f, 80f);
		GuiTextureSizer (MoreLC, 128f, 117f);
		GuiTextureSizer (NextLC, 110f, 88f);
		GuiTextureSizer (ShareLC, 86f, 88f);
		GuiTextureSizer (AchvLC, 59f, 67f);
		GuiTextureSizer (LeaderLC, 70f, 67f);
		GuiTextureSizer (Border1, 1280f, 146f);
		GuiTextureSizer (Border2, 1280f, 166f);
		GuiTextureSizer (MenuBG, 1280f, 800f);
		GuiTextureSizer (Star1, 188f, 182f);
		GuiTextureSizer (Star2, 188f, 182f);
		GuiTextureSizer (Star3, 188f, 182f);

		// The borders move with no delay and take only 0.5s, so they settle before the buttons.
		// GUI elements sort by z, so the stars at z 3 draw over BgLC at z 2.
		iTween.MoveTo(Border1.gameObject,iTween.Hash("x",0,"y",0.85,"z",0.5,"islocal",true,"time",.5,"delay",0,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Border2.gameObject,iTween.Hash("x",0,"y",0,"z",0.5,"islocal",true,"time",.5,"delay",0,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(HomeLC.gameObject,iTween.Hash("x",0.055,"y",0.04,"z",2,"islocal",true,"time",1,"delay",0.2,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(LeaderLC.gameObject,iTween.Hash("x",0.87,"y",0.88,"z",2,"islocal",true,"time",1,"delay",0.3,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(MoreLC.gameObject,iTween.Hash("x",0.23,"y",0.015,"z",2,"islocal",true,"time",1,"delay",0.3,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(AchvLC.gameObject,iTween.Hash("x",0.069,"y",0.88,"z",2,"islocal",true,"time",1,"delay",0.31,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(ReplayLC.gameObject,iTween.Hash("x",0.63,"y",0.03,"z",2,"islocal",true,"time",1,"delay",0.32,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(NextLC.gameObject,iTween.Hash("x",0.43,"y",0.03,"z",2,"islocal",true,"time",1,"delay",0.33,"easetype",iTween.EaseType.easeOutSine));
		
		iTween.MoveTo(TitleLC.gameObject,iTween.Hash("x",0.3,"y",0.89,"z",2,"islocal",true,"time",.75,"delay",0.2,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(BgLC.gameObject,iTween.Hash("x",0.16,"y",0.21,"z",2,"islocal",true,"time",.75,"delay",0.5,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(ShareLC.gameObject,iTween.Hash("x",0.84,"y",0.03,"z",2,"islocal",true,"time",.75,"delay",0.5,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(Star1.gameObject,iTween.Hash("x",0.32,"y",0.5,"z",3,"islocal",true,"time",.75,"delay",0.45,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(Star2.gameObject,iTween.Hash("x",0.44,"y",0.45,"z",3,"islocal",true,"time",.75,"delay",0.48,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(Star3.gameObject,iTween.Hash("x",0.55,"y",0.5,"z",3,"islocal",true,"time",.75,"delay",0.5,"easetype",iTween.EaseType.easeOutSine));


		nextlevel=JControlledCar.currentlevel;
		// For example, finishing level 3 gives 4 here, which is stored only if it is higher than
		// the saved value. Replaying an earlier level therefore never lowers the unlocked count.
		NextLevel_R=JControlledCar.currentlevel+1;



		// GetInt returns 0 for a missing key, so the first completion always stores a value.
		if(NextLevel_R>PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,NextLevel_R);
		}


		// The checks in TruckUnLocking are cumulative and the last one passed sets the selection.
		// For example, nextlevel 5 passes the 2 and 4 checks, so Truck3 ends up selected.
		TruckUnLocking ();
		levelscore=200;
		// The fixed 200 is added on every completion, replays included.
		PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)+levelscore);
		
		Invoke ("Ad_LvlCmplt_RunAction", 1.3f);
		// This runs 0.2s later and reads the total after the addition above, so the leaderboard
		// gets the updated sum.
		Invoke ("Pushing_Score", 0.2f);
		GSConfig.checkAchievments ();
		
		
	}
	void TruckUnLocking()
	{
		
		if(nextlevel>=2)
		{
			PlayerPrefs.SetString("Bus2unlocked","true");
			TruckSelection.selectedcar="Truck2";
			print("Truck 2 unLocked and Selected");
		}
		if(nextlevel>=4)
		{
			PlayerPrefs.SetString("Bus3unlocked","true");
			TruckSelection.selectedcar="Truck3";
			print("Truck 3 unLocked and Selected");
		}
		if(nextlevel>=6)
		{
			PlayerPrefs.SetString("Bus4unlocked","true");
			TruckSelection.selectedcar="Truck4";
			print("Truck 4 unLocked and Selected");
		}
		if(nextlevel>=8)
		{
			PlayerPrefs.SetString("Bus5unlocked","true");
			TruckSelection.selectedcar="Truck5";
			print("Truck 5 unLocked and Selected");
		}
		
		
		
	}

	void Ad_LvlCmplt_RunAction()
	{
		gameConfigs.mee.runActions (LoadXML.LEVELCOMPLETE_page, JControlledCar.currentlevel);
		print ("Calling Level Complete Run Action");
	}

	void Pushing_Score()
	{
		PlayGameServices.submitScore(GSConfig.LB_1, PlayerPrefs.GetInt(gameEnum.Score));
		print ("Score Pushed");
	}

	private void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
	{
		// For example, ReplayLC at 89x89 on a 1920x1080 screen becomes about 133.5 by 120.2
		// pixels, so the scaling is non-uniform. The inset starts at 0,0, so the tweened position
		// is the texture's bottom-left corner.
		GUITextureName.pixelInset=new Rect(0f,0f,Screen.width*(GUITextureWidth/GUIPageWidth),Screen.height*(GUITextureHeight/GUIPageHeight));
	}

	void Update()
	{
		// Clicks are ignored while the more-games view is open.
		if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
		{
				MovementControl(Input.mousePosition);
		}
	}

	private void MovementControl(Vector2 position)
	{
		// These are separate ifs rather than else-ifs, so a click inside overlapping rects
		// triggers each matching button.
		if(ReplayLC.GetScreenRect().Contains(position))
		{
			
					newsmoothfollow.showbtns=false;
					NewLoading.levelName = "LEVEL" + JControlledCar.currentlevel;
					Application.LoadLevel("LoadingPage");
					print("Play Pressed");
		}

		if(NextLC.GetScreenRect().Contains(position))
		{
			
			// For example, after finishing level 3 this loads LEVEL4 through LoadingPage.
			nextlevel=1+nextlevel;

			newsmoothfollow.showbtns=false;
			MenuCasino.cameFromLevelCompeter=true;
			NewLoading.levelName="LEVEL" +nextlevel;
			print ("new loading ");
			Application.LoadLevel("LoadingPage");
			print("nextPlay Pressed");
		}

		if(HomeLC.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("CasinoPages");
			print("home Pressed");

		}


		if(MoreLC.GetScreenRect().Contains(position))
		{
			gameConfigs.moreGames();
			print("MoreLC Pressed");
		}


		if(ShareLC.GetScreenRect().Contains(position))
		{
			gameConfigs.postOnFacebook();
			
			print("ShareLC Pressed");
		}

		if(LeaderLC.GetScreenRect().Contains(position))
		{

			// When the player is not signed in, the first press only authenticates, and a later
			// press opens the leaderboard.
			if (!PlayGameServices.isSignedIn()) 
			{
				PlayGameServices.authenticate();
			} else 
			{
				PlayGameServices.showLeaderboard(GSConfig.LB_1, GPGLeaderboardTimeScope.AllTime);
			}

			print("leader Pressed");
		}

		if(AchvLC.GetScreenRect().Contains(position))
		{
			if (!PlayGameServices.isSignedIn()) 
			{
				PlayGameServices.authenticate();
			} 
			else 
			{
				PlayGameServices.showAchievements();
			}

			print("achv Pressed");
		}
	}


	void OnGUI ()
	{
		// Screen.width/35 is integer division, so on a 1280-wide screen the font size is 36.
		textStyle.fontSize = Screen.width/35;
		textStyle.normal.textColor = Color.white;
		textStyle.font = scoreFont;



		// GetString returns an empty string when "Time" was never saved. The rect uses screen
		// fractions for position but a fixed 200x100 pixel size.
		GUI.Label(new Rect((Screen.width / 2.1f),((Screen.height / 1.75f)),200,100),""+ PlayerPrefs.GetString ("Time"),textStyle);
		GUI.Label(new Rect((Screen.width / 2.1f),((Screen.height / 1.56f)),200,100),""+ PlayerPrefs.GetInt (gameEnum.Score).ToString(),textStyle);
		

	}
}
