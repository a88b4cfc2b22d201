/*
 * Drives a Unity main-menu scene built from GUITexture widgets, with four screens: main menu,
 * settings, level selection and store. Start sizes every widget to the screen, starts Google Play
 * billing and asks it which products the player owns, then uses static flags set by other scenes
 * to pick the screen to show. Screens change only by iTween moves that bring one group of widgets
 * into view and park the others outside it. Update sends each press to MovementControl, which
 * hit-tests every button and then runs a screen change, a scene load, a Play Games call or a
 * purchase. Purchases and owned products are stored in PlayerPrefs, and checkLocks reads them back
 * to hide Buy buttons.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Security.Cryptography;
using System.Text;
using Prime31;


/// <summary>
/// Holds no screen-state variable. The screen that is showing is known only from where the widgets
/// sit, so each screen method must move every widget that could overlap the buttons of the screen
/// it shows.
/// </summary>
public class MenuCasino : MonoBehaviour {
	
	/// <summary>
	/// Main-menu widgets. MenuTween and the two Home handlers bring them on screen, and the other
	/// screen methods push them off.
	/// </summary>
	public GUITexture TitleMenu, StoreMenu, MoreMenu, SetMenu, PlayMenu, AchvMenu, LeaderMenu, BgMenu, BottomMenu, UpMenu;
	
	/// <summary>
	/// Settings-screen widgets. Only SettingBtnAction brings them into view. They are parked at y
	/// of 1, -1 or 2, or x of -1, when hidden.
	/// </summary>
	public GUITexture StoreSet, MoreSet , SoundSet , HomeSet,SetTitle_Set , TitleSet , MidSet , Border1, Border2 ,BgSet;
	
	/// <summary>
	/// Level-selection widgets. Level1 to Level10 are the tap targets for the ten levels, laid out
	/// in two rows of five by LevelSelection.
	/// </summary>
	public GUITexture TitleLS , BgLS1 , BgLS2 , BackLS , HomeLS , MoreLS , BorderUpLS , BorderDownLS , Level1 , Level2 , Level3 , Level4 , Level5, Level6, Level7, Level8 , Level9 , Level10;
	
	/// <summary>
	/// Store widgets. Buy1, Buy2 and Buy3 start the purchases of the three products, and checkLocks
	/// or the billing events deactivate them once the product is owned.
	/// </summary>
	public GUITexture BgStor , TitleStor , NoAdsStor , UnLockLevelStor , UnLockTruckStor , HomeStor , MoreStor , BorderUpStor, BorderDownStor , Buy1 , Buy2 , Buy3;
	
	/// <summary>
	/// Lock overlays for levels 2 to 10. Locks[i] covers level i+2, so the array needs at least
	/// nine entries, because Start and CheckLevelLocks index 0 to 8.
	/// </summary>
	public GUITexture[] Locks;
	
	/// <summary>
	/// Reference layout size (1280 x 800) that every width and height given to GuiTextureSizer is
	/// expressed in.
	/// </summary>
	private float GUIPageWidth = 1280;
	private float GUIPageHeight = 800;
	
	/// <summary>
	/// Static, so the level chosen here stays readable after Application.LoadLevel switches to
	/// "selectionPage". It is set from 1 to 10 in MovementControl.
	/// </summary>
	public static int SelectedLvlCount;
	/// <summary>
	/// When true, goToOtherLevel loads the numbered level scene instead of the loading page. The
	/// flag is cleared after either load.
	/// </summary>
	public static bool cameFromLevelCompeter;
	
	/// <summary>
	/// Incremented on every Start. Being static, it counts menu openings across scene loads within
	/// one run.
	/// </summary>
	public static int showedtimes;
	private int levelcompletecheck1;
	
	/// <summary>
	/// Set by another scene before this one loads. Start opens level selection when this is true
	/// and then clears it.
	/// </summary>
	public static bool FromLevelSel=false;
	/// <summary>
	/// When true (and FromLevelSel is false), Start opens the store instead of the main menu and
	/// clears the flag.
	/// </summary>
	public static bool FromTruckSel=false;
	/// <summary>
	/// Checked after the FromLevelSel/FromTruckSel choice and never cleared in this class, so it
	/// opens the store on every Start while it stays true.
	/// </summary>
	public static bool directStore=false;
	
    
    /// <summary>
    /// Picks the next scene from cameFromLevelCompeter. With the flag set and LeveluP.nextlevel =
    /// 4, the loaded scene is "LEVEL4". Otherwise "LoadingPage" is loaded. The flag is reset in
    /// both branches, so a later call defaults to the loading page.
    /// </summary>
    void goToOtherLevel()
    {
		
        if(cameFromLevelCompeter)
        {
            print("camefromlevelcomplete..........");
            Application.LoadLevel("LEVEL"+LeveluP.nextlevel);
            cameFromLevelCompeter=false;
				
				
        }
        else
        {

            print("camefromlevelselection..........");
            Application.LoadLevel("LoadingPage");
            cameFromLevelCompeter=false;
			


        }
    }

	/// <summary>
	/// Order matters here. checkLocks runs before billing starts, so Buy buttons for products
	/// already saved in PlayerPrefs are hidden right away. Then billing is started and its events
	/// are wired up. Widgets are sized before any screen method positions them, and CheckLevelLocks
	/// runs after the screen choice.
	/// </summary>
	void Start ()
	{
		// Counts this opening of the menu in the static counter.
		showedtimes++;


		GSConfig.checkAchievments();
		checkLocks();
		// The key is passed to GoogleIAB.init next. Init has to happen before queryInventory and
		// before any purchaseProduct call from the Buy buttons.
		string key = @"YOUR_GOOGLE_PLAY_LICENSE_KEY";



		GoogleIAB.init(key);

		// The handlers are attached before queryInventory is called, so the inventory result,
		// which arrives through an event, has a listener.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		// Asks for the three product ids that the Buy buttons sell. Owned ones come back in
		// queryInventorySucceededEvent, which writes them to PlayerPrefs.
		string[] skus = new string[] { "com.daldalor.casinotransporter3d.noads", "com.daldalor.casinotransporter3d.unlockalltrucksandlevels", "com.daldalor.casinotransporter3d.unlockalltrucks" };
		GoogleIAB.queryInventory( skus );




		// Runs a second time after billing setup and reads the same PlayerPrefs. Any later change
		// from the inventory result is applied by the event handler's own checkLocks call.
		checkLocks();
		// Each call scales a design size to the real screen. On a 1920 x 1080 screen, TitleMenu's
		// 666 x 368 becomes 999 x 496.8 pixels.
		GuiTextureSizer(TitleMenu , 666 ,368);
		GuiTextureSizer(StoreMenu , 84 ,82);
		GuiTextureSizer(MoreMenu , 103 ,73);
		GuiTextureSizer(SetMenu , 82 ,88);
		GuiTextureSizer(PlayMenu , 80 ,89);
		GuiTextureSizer(AchvMenu , 68 ,77);
		GuiTextureSizer(LeaderMenu , 79 ,77);
		GuiTextureSizer(BgMenu , 1280 ,800);
		GuiTextureSizer(BottomMenu , 1280 ,166);
		GuiTextureSizer(UpMenu , 1280 ,146);
		
		// Setting screen
		GuiTextureSizer(StoreSet , 84 ,82);
		GuiTextureSizer(MoreSet , 103 ,73);
		GuiTextureSizer(SoundSet , 82 ,88);
		GuiTextureSizer(HomeSet , 84 ,80);
		GuiTextureSizer(BgSet , 1280 ,800);
		
		GuiTextureSizer(SetTitle_Set , 222 , 42);
		GuiTextureSizer(MidSet , 864 , 440);
		GuiTextureSizer(TitleSet , 666 , 368);
		GuiTextureSizer(Border1 , 1280 , 173);
		GuiTextureSizer(Border2 , 1280 , 173);
		
		// LevelSelection screen
		GuiTextureSizer(TitleLS , 438 , 51);
		GuiTextureSizer(HomeLS , 128 , 117);
		GuiTextureSizer(BackLS , 117 , 83);
		GuiTextureSizer(MoreLS , 128 , 117);
		GuiTextureSizer(BgLS1 , 1280 , 800);
		GuiTextureSizer(BgLS2 , 927 , 406);
		GuiTextureSizer(BorderUpLS , 1280 , 146);
		GuiTextureSizer(BorderDownLS , 1280 , 166);

		GuiTextureSizer(Level1 , 145 , 154);
		GuiTextureSizer(Level2 , 145 , 154);
		GuiTextureSizer(Level3 , 145 , 154);
		GuiTextureSizer(Level4 , 145 , 154);
		GuiTextureSizer(Level5 , 145 , 154);
		GuiTextureSizer(Level6 , 145 , 154);
		GuiTextureSizer(Level7 , 145 , 154);
		GuiTextureSizer(Level8 , 145 , 154);
		GuiTextureSizer(Level9 , 145 , 154);
		GuiTextureSizer(Level10 , 145 , 154);
		
		// Store screen
		GuiTextureSizer(TitleStor , 192 , 51);
		GuiTextureSizer(MoreStor , 94 , 663);
		GuiTextureSizer(HomeStor , 128 , 117);
		GuiTextureSizer(BgStor , 1280 , 800);
		GuiTextureSizer(NoAdsStor , 356 , 397);
		GuiTextureSizer(UnLockLevelStor , 344 , 367);
		GuiTextureSizer(UnLockTruckStor , 330 , 350);
		GuiTextureSizer(BorderUpStor , 1280 , 146);
		GuiTextureSizer(BorderDownStor , 1280 , 166);
		GuiTextureSizer(Buy1 , 149 , 51);
		GuiTextureSizer(Buy2 , 149 , 51);
		GuiTextureSizer(Buy3 , 149 , 51);

		// Sizes the nine lock overlays. The loop bound of 9 matches the fixed lock-to-level
		// mapping used in CheckLevelLocks and MovementControl.
		for (int i = 0; i < 9; i++) {
			GuiTextureSizer(Locks[i] , 260 , 260);		
		}

        // Only one entry screen is chosen. FromLevelSel wins over FromTruckSel, and the flag that
        // was used is cleared so the next opening defaults to the main menu.
        if (FromLevelSel == true)
        {
            LevelSelection();
            FromLevelSel = false;
        }
		else if(FromTruckSel==true)
		{
			StoreMenuBtnAction();
			FromTruckSel=false;
		}
	        else
        {
            MenuTween();
        }

		// Runs after whichever branch above was chosen, so with this flag set the store screen is
		// laid on top of that screen's moves.
		if (directStore == true)
        {
            StoreMenuBtnAction();
        }
     
        
		// Hides or shows the lock overlays from the saved unlocked-level count once all widgets
		// are in place.
		CheckLevelLocks();
		// Delays the menu ad action by half a second so it runs after Start has finished.
		Invoke("Ad_Menu_RunAction" , 0.5f);

		
	}

	/// <summary>
	/// Passes LoadXML.MENU_page and 1 to gameConfigs.mee.runActions. It is started only through the
	/// Invoke in Start.
	/// </summary>
	void Ad_Menu_RunAction () {
		gameConfigs.mee.runActions(LoadXML.MENU_page , 1);
		print("Calling Menu Run Action");
	}


	/// <summary>
	/// Unlocks a prefix of levels from the saved count. LevelsUnlocked = 3 gives a limit of 1, so
	/// Locks[0] and Locks[1] are hidden and levels 2 and 3 are open. A missing key reads as 0
	/// (limit -2), so every lock stays shown. A value of 10 or more hides all nine.
	/// </summary>
	void CheckLevelLocks () {
		for (int i = 0; i < 9; i++) {
			if (i <= (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) - 2)) {
			Locks[i].gameObject.SetActive(false);		
			} else {
			Locks[i].gameObject.SetActive(true);		
			}
		}
	}
	
	/// <summary>
	/// Shows the main menu. The top and bottom bars slide in over 0.5 s, and the buttons bounce in
	/// with staggered delays (0.3 s for the top corners, 0.4 to 0.7 s left to right along the
	/// bottom). The level-selection background and every settings widget are snapped away with time
	/// 0 so they cannot take taps.
	/// </summary>
	void MenuTween() {
		// Saves "Casino" under "ComFrom" in PlayerPrefs. LevelSelection writes the same value.
		PlayerPrefs.SetString("ComFrom" , "Casino");
		iTween.MoveTo(UpMenu.gameObject, iTween.Hash("x", 0f , "y", 0.82f , "z", 1f , "islocal" , true , "time" , 0.5f , "delay" , 0 , "easetype" ,iTween.EaseType.easeInOutQuad ));
		iTween.MoveTo(BottomMenu.gameObject, iTween.Hash("x", 0f , "y", 0f , "z", 1f , "islocal" , true , "time" , 0.5f , "delay" , 0 , "easetype" ,iTween.EaseType.easeInOutQuad ));
		
		iTween.MoveTo(MoreMenu.gameObject, iTween.Hash("x",0.05f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2 , "delay" , 0.4 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(StoreMenu.gameObject, iTween.Hash("x",0.24f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.05 , "delay" , 0.5 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(SetMenu.gameObject, iTween.Hash("x",0.63f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.1 , "delay" , 0.6 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(PlayMenu.gameObject, iTween.Hash("x",0.85f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.15 , "delay" , 0.7 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(AchvMenu.gameObject, iTween.Hash("x",0.05f , "y", 0.88f , "z", 2f , "islocal" , true , "time" , 2 , "delay" , 0.3 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(LeaderMenu.gameObject, iTween.Hash("x",0.88f , "y", 0.88f , "z", 2f , "islocal" , true , "time" , 2 , "delay" , 0.3 , "easetype" ,iTween.EaseType.easeOutElastic ));
		
		// Time 0 makes iTween place the background at once instead of animating it.
		iTween.MoveTo(BgMenu.gameObject, iTween.Hash("x",0f , "y", 0f, "z", 0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutSine ));
		iTween.MoveTo(TitleMenu.gameObject, iTween.Hash("x",0.24f , "y", 0.53f , "z", 3f , "islocal" , true , "time" , 1 , "delay" , 0.3 , "easetype" ,iTween.EaseType.easeOutElastic ));

		// Moves the level-selection background to y = -5, well outside the 0 to 1 range the other
		// widgets are placed in.
		iTween.MoveTo(BgLS1.gameObject, iTween.Hash("x",0 , "y", -5 , "z", -0.1f , "islocal" , true , "time" , 0 , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutSine ));
		
		iTween.MoveTo(Border1.gameObject, iTween.Hash("x",0.0f , "y", 1.0f , "z", 1.0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
		iTween.MoveTo(Border2.gameObject, iTween.Hash("x",0.0f , "y", -1.0f , "z", 1.0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
		
		// Parks the settings widgets at the spots that SettingBtnAction animates them away from.
		// Changing these values changes the direction they enter from.
		iTween.MoveTo(StoreSet.gameObject, iTween.Hash("x", 0.06f , "y", 1f , "z", 2f , "islocal" , true , "time" , 0 , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(MoreSet.gameObject, iTween.Hash("x",0.05f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0 , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(SoundSet.gameObject, iTween.Hash("x",0.86f , "y", 1f , "z", 2f , "islocal" , true , "time" , 0 , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(HomeSet.gameObject, iTween.Hash("x",0.86f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0 , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(SetTitle_Set.gameObject, iTween.Hash("x",0.42f , "y", 2f , "z", 2f , "islocal" , true , "time" , 0 , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(MidSet.gameObject, iTween.Hash("x",-1f , "y", 0.23f , "z", 2f , "islocal" , true , "time" , 0 , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(TitleSet.gameObject, iTween.Hash("x",0.242f , "y", 1f , "z", 3f , "islocal" , true , "time" , 0 , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
	}
	
	/// <summary>
	/// Opens settings. The borders and settings widgets animate in, and every main-menu widget is
	/// snapped off screen at time 0. Without that, the main-menu buttons would still respond to
	/// taps under the settings screen, because MovementControl tests every button on every press.
	/// </summary>
	void SettingBtnAction(){
			iTween.MoveTo(Border1.gameObject, iTween.Hash("x",0.0f , "y", 0.85f , "z", 1f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(Border2.gameObject, iTween.Hash("x",0.0f , "y", 0.0f , "z", 1f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			
			iTween.MoveTo(StoreSet.gameObject, iTween.Hash("x", 0.06f , "y", 0.87f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.2f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(MoreSet.gameObject, iTween.Hash("x",0.05f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.3f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(SoundSet.gameObject, iTween.Hash("x",0.86f , "y", 0.87f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.2f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(HomeSet.gameObject, iTween.Hash("x",0.86f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.3f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(SetTitle_Set.gameObject, iTween.Hash("x",0.42f , "y", 0.89f , "z", 2f , "islocal" , true , "time" , 0.4f , "delay" , 0.2f , "easetype" ,iTween.EaseType.easeOutSine ));
			// MidSet comes in from x = -1 (where MenuTween parked it) to 0.165, so it enters from
			// the left while the others drop in vertically.
			iTween.MoveTo(MidSet.gameObject, iTween.Hash("x",0.165f , "y", 0.23f , "z", 2f , "islocal" , true , "time" , 2f , "delay" , 0.4f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(TitleSet.gameObject, iTween.Hash("x",0.242f , "y", 0.49f , "z", 3f , "islocal" , true , "time" , 2.2f , "delay" , 0.6f , "easetype" ,iTween.EaseType.easeOutElastic ));
			
			// The main-menu widgets are hidden at the parking spots the Home handlers animate them
			// back from.
			iTween.MoveTo(UpMenu.gameObject, iTween.Hash("x",0.0f , "y", 1.0f , "z", 1.0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(BottomMenu.gameObject, iTween.Hash("x",0.0f , "y", -1.0f , "z", 1.0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(MoreMenu.gameObject, iTween.Hash("x",0.05f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(StoreMenu.gameObject, iTween.Hash("x",0.24f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(SetMenu.gameObject, iTween.Hash("x",0.63f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(PlayMenu.gameObject, iTween.Hash("x",0.85f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(AchvMenu.gameObject, iTween.Hash("x",0.05f , "y", 1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(LeaderMenu.gameObject, iTween.Hash("x",0.88f , "y", 1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(TitleMenu.gameObject, iTween.Hash("x",0.24f , "y", 1f , "z", 3f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
	}
	
	/// <summary>
	/// Leaves settings for the main menu. All settings widgets snap back to the parking spots
	/// MenuTween uses. The main-menu moves match MenuTween, except that TitleMenu's delay is 0.1 s
	/// instead of 0.3 s.
	/// </summary>
	void HomeBtnActionAtSettings(){
			iTween.MoveTo(Border1.gameObject, iTween.Hash("x",0.0f , "y", 1.0f , "z", 1.0f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(Border2.gameObject, iTween.Hash("x",0.0f , "y", -1.0f , "z", 1.0f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			
			iTween.MoveTo(StoreSet.gameObject, iTween.Hash("x", 0.06f , "y", 1f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(MoreSet.gameObject, iTween.Hash("x",0.05f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(SoundSet.gameObject, iTween.Hash("x",0.86f , "y", 1f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(HomeSet.gameObject, iTween.Hash("x",0.86f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f, "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(SetTitle_Set.gameObject, iTween.Hash("x",0.42f , "y", 2f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(MidSet.gameObject, iTween.Hash("x",-1f , "y", 0.23f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(TitleSet.gameObject, iTween.Hash("x",0.242f , "y", 1f , "z", 3f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			
			iTween.MoveTo(UpMenu.gameObject, iTween.Hash("x",0.0f , "y", 0.82f , "z", 1.0f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(BottomMenu.gameObject, iTween.Hash("x",0.0f , "y", 0.0f , "z", 1.0f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));

			iTween.MoveTo(MoreMenu.gameObject, iTween.Hash("x",0.05f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2f , "delay" , 0.4f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(StoreMenu.gameObject, iTween.Hash("x",0.24f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.05f , "delay" , 0.5f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(SetMenu.gameObject, iTween.Hash("x",0.63f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.1f , "delay" , 0.6f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(PlayMenu.gameObject, iTween.Hash("x",0.85f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.15f , "delay" , 0.7f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(AchvMenu.gameObject, iTween.Hash("x",0.05f , "y", 0.88f , "z", 2f , "islocal" , true , "time" , 2f , "delay" , 0.3f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(LeaderMenu.gameObject, iTween.Hash("x",0.88f , "y", 0.88f , "z", 2f , "islocal" , true , "time" , 2f , "delay" , 0.3f , "easetype" ,iTween.EaseType.easeOutElastic ));
			
			iTween.MoveTo(BgMenu.gameObject, iTween.Hash("x",0f , "y", 0f, "z", 0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutSine ));
			iTween.MoveTo(TitleMenu.gameObject, iTween.Hash("x",0.24f , "y", 0.53f , "z", 3f , "islocal" , true , "time" , 1 , "delay" , 0.1f , "easetype" ,iTween.EaseType.easeOutElastic ));

			// Re-parks the level-selection background at y = -5 as MenuTween does, so it stays
			// hidden after the main menu returns.
			iTween.MoveTo(BgLS1.gameObject, iTween.Hash("x",0 , "y", -5 , "z", -0.1f , "islocal" , true , "time" , 0 , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutSine ));
			
	}
	
	/// <summary>
	/// Goes from settings straight to the store. It parks the settings widgets as
	/// HomeBtnActionAtSettings does, then plays the same store entrance as StoreMenuBtnAction.
	/// Those two lists of values must be kept equal for the store to look the same from either
	/// path.
	/// </summary>
	void StoreBtnActionAtSettings(){
			iTween.MoveTo(Border1.gameObject, iTween.Hash("x",0.0f , "y", 1.0f , "z", 1.0f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(Border2.gameObject, iTween.Hash("x",0.0f , "y", -1.0f , "z", 1.0f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			
			iTween.MoveTo(StoreSet.gameObject, iTween.Hash("x", 0.06f , "y", 1f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(MoreSet.gameObject, iTween.Hash("x",0.05f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(SoundSet.gameObject, iTween.Hash("x",0.86f , "y", 1f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(HomeSet.gameObject, iTween.Hash("x",0.86f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f, "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(SetTitle_Set.gameObject, iTween.Hash("x",0.42f , "y", 2f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(MidSet.gameObject, iTween.Hash("x",-1f , "y", 0.23f , "z", 2f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(TitleSet.gameObject, iTween.Hash("x",0.242f , "y", 1f , "z", 3f , "islocal" , true , "time" , 0.0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));

			// The store borders use z 2 here and in StoreMenuBtnAction, one step in front of the
			// menu bars at z 1.
			iTween.MoveTo(BorderUpStor.gameObject, iTween.Hash("x",0.0f , "y", 0.85f , "z", 2f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(BorderDownStor.gameObject, iTween.Hash("x",0.0f , "y", 0.0f , "z", 2f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));

			iTween.MoveTo(TitleStor.gameObject, iTween.Hash("x", 0.39f , "y", 0.9f , "z", 3f , "islocal" , true , "time" , 0.4f , "delay" , 0.2f , "easetype" ,iTween.EaseType.easeOutSine ));
			iTween.MoveTo(HomeStor.gameObject, iTween.Hash("x",0.83f , "y", 0.01f , "z", 3f , "islocal" , true , "time" , 1f , "delay" , 0.2f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(MoreStor.gameObject, iTween.Hash("x",0.055f , "y", -0.34f , "z", 3f , "islocal" , true , "time" , 1f , "delay" , 0.3f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(UnLockTruckStor.gameObject, iTween.Hash("x",0.34f , "y", 0.25f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.35f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(NoAdsStor.gameObject, iTween.Hash("x",0.04f , "y", 0.36f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.36f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(UnLockLevelStor.gameObject, iTween.Hash("x",0.65f , "y", 0.35f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.37f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Buy1.gameObject, iTween.Hash("x",0.115f , "y", 0.32f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.35f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Buy2.gameObject, iTween.Hash("x",0.42f , "y", 0.21f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.36f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Buy3.gameObject, iTween.Hash("x",0.725f , "y", 0.312f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.37f , "easetype" ,iTween.EaseType.easeOutElastic ));
			
	}
	
	
	
	/// <summary>
	/// Opens level selection. It saves "ComFrom", snaps the main menu off, slides the borders in
	/// over 0.5 s, and bounces in the level grid.
	/// </summary>
	void LevelSelection () {
		PlayerPrefs.SetString("ComFrom" , "Casino");
		iTween.MoveTo(UpMenu.gameObject, iTween.Hash("x",0.0f , "y", 1.0f , "z", 1.0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
		iTween.MoveTo(BottomMenu.gameObject, iTween.Hash("x",0.0f , "y", -1.0f , "z", 1.0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
		iTween.MoveTo(MoreMenu.gameObject, iTween.Hash("x",0.05f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(StoreMenu.gameObject, iTween.Hash("x",0.24f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(SetMenu.gameObject, iTween.Hash("x",0.63f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(PlayMenu.gameObject, iTween.Hash("x",0.85f , "y", -1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(AchvMenu.gameObject, iTween.Hash("x",0.05f , "y", 1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(LeaderMenu.gameObject, iTween.Hash("x",0.88f , "y", 1f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(TitleMenu.gameObject, iTween.Hash("x",0.24f , "y", 1f , "z", 3f , "islocal" , true , "time" , 0f , "delay" , 0 , "easetype" ,iTween.EaseType.easeOutElastic ));
		
		iTween.MoveTo(BorderUpLS.gameObject, iTween.Hash("x", 0.0f , "y", 0.85f , "z", 1f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
		iTween.MoveTo(BorderDownLS.gameObject, iTween.Hash("x",0.0f , "y", 0.0f , "z", 1f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));

		// The background snaps from y = -5 to 0 at time 0, so it is in place before the level
		// buttons start moving.
		iTween.MoveTo(BgLS1.gameObject, iTween.Hash("x",0.0f , "y", 0.0f , "z", 0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(MoreLS.gameObject, iTween.Hash("x",0.05f , "y", -0f , "z", 2f , "islocal" , true , "time" , 0.75f , "delay" , 0.5f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(HomeLS.gameObject, iTween.Hash("x",0.85f , "y", -0f , "z", 2f , "islocal" , true , "time" , 0.75f , "delay" , 0.5f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(TitleLS.gameObject, iTween.Hash("x",0.44f , "y", 0.87f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.2f , "easetype" ,iTween.EaseType.easeOutSine ));
		iTween.MoveTo(BgLS2.gameObject, iTween.Hash("x",0.13f , "y", 0.25f , "z", 1f , "islocal" , true , "time" , 1f , "delay" , 0.5f , "easetype" ,iTween.EaseType.easeOutElastic ));
		
		// The grid has two rows of five, at y 0.53 (levels 1 to 5) and 0.28 (levels 6 to 10), with
		// x 0.145, 0.29, 0.435, 0.585 and 0.73. Delays rise by about 0.02 s per button from 0.55
		// s, so the buttons land in reading order.
		iTween.MoveTo(Level1.gameObject, iTween.Hash("x", 0.145f , "y", 0.53f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.55f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(Level2.gameObject, iTween.Hash("x",0.29f , "y", 0.53f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.57f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(Level3.gameObject, iTween.Hash("x",0.435f , "y", 0.53f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.59f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(Level4.gameObject, iTween.Hash("x",0.585f , "y", 0.53f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.61f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(Level5.gameObject, iTween.Hash("x",0.73f , "y", 0.53f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.63f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(Level6.gameObject, iTween.Hash("x",0.145f , "y", 0.28f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.65f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(Level7.gameObject, iTween.Hash("x",0.29f , "y", 0.28f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.68f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(Level8.gameObject, iTween.Hash("x",0.435f , "y", 0.28f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.7f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(Level9.gameObject, iTween.Hash("x",0.585f , "y", 0.28f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.72f , "easetype" ,iTween.EaseType.easeOutElastic ));
		iTween.MoveTo(Level10.gameObject, iTween.Hash("x",0.73f , "y", 0.28f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.74f , "easetype" ,iTween.EaseType.easeOutElastic ));
		
	}
	
	/// <summary>
	/// Leaves level selection for the main menu. Level-selection widgets are snapped out to y of ±2
	/// or ±5, except TitleLS, which eases up over 1 s after 0.2 s. The main menu then animates in
	/// with the values HomeBtnActionAtSettings uses.
	/// </summary>
	void HomeBtnOfLevelSelectionAction(){
			iTween.MoveTo(BorderUpLS.gameObject, iTween.Hash("x",0.0f , "y", 2f , "z", 1f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(BorderDownLS.gameObject, iTween.Hash("x",0.0f , "y", -2f , "z", 1f , "islocal" , true , "time" , 0f, "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));

			iTween.MoveTo(BgLS1.gameObject, iTween.Hash("x",0.0f , "y", -5f , "z", 0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(TitleLS.gameObject, iTween.Hash("x",0.44f , "y", 2f , "z", 2f , "islocal" , true , "time" , 1f , "delay" , 0.2f , "easetype" ,iTween.EaseType.easeOutSine ));
			iTween.MoveTo(BackLS.gameObject, iTween.Hash("x",0.05f , "y", 2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(MoreLS.gameObject, iTween.Hash("x",0.05f , "y", -2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(HomeLS.gameObject, iTween.Hash("x",0.85f , "y", -2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(BgLS2.gameObject, iTween.Hash("x",0.13f , "y", -5f , "z", 1f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			
			// Levels 1 to 5 are parked at y = 5 and levels 6 to 10 at y = 2. LevelSelection
			// animates them down from these heights the next time it runs.
			iTween.MoveTo(Level1.gameObject, iTween.Hash("x",0.145f , "y", 5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Level2.gameObject, iTween.Hash("x",0.29f , "y", 5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Level3.gameObject, iTween.Hash("x",0.435f , "y", 5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Level4.gameObject, iTween.Hash("x",0.585f , "y", 5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Level5.gameObject, iTween.Hash("x",0.73f , "y", 5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Level6.gameObject, iTween.Hash("x",0.145f , "y", 2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Level7.gameObject, iTween.Hash("x",0.29f , "y", 2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Level8.gameObject, iTween.Hash("x",0.435f , "y", 2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Level9.gameObject, iTween.Hash("x",0.585f , "y", 2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Level10.gameObject, iTween.Hash("x",0.73f , "y", 2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			
			iTween.MoveTo(UpMenu.gameObject, iTween.Hash("x",0.0f , "y", 0.82f , "z", 1.0f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(BottomMenu.gameObject, iTween.Hash("x",0.0f , "y", 0.0f , "z", 1.0f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			// BgMenu is placed at z 1 here, whereas MenuTween and HomeBtnActionAtSettings place it
			// at z 0.
			iTween.MoveTo(BgMenu.gameObject, iTween.Hash("x",0f , "y", 0f , "z", 1f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(MoreMenu.gameObject, iTween.Hash("x",0.05f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2f , "delay" , 0.4f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(StoreMenu.gameObject, iTween.Hash("x",0.24f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.05f , "delay" , 0.5f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(SetMenu.gameObject, iTween.Hash("x",0.63f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.1f , "delay" , 0.6f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(PlayMenu.gameObject, iTween.Hash("x",0.85f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.15f , "delay" , 0.7f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(AchvMenu.gameObject, iTween.Hash("x",0.05f , "y", 0.88f , "z", 2f , "islocal" , true , "time" , 2f , "delay" , 0.3f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(LeaderMenu.gameObject, iTween.Hash("x",0.88f , "y", 0.88f , "z", 2f , "islocal" , true , "time" , 2f , "delay" , 0.3f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(TitleMenu.gameObject, iTween.Hash("x",0.24f , "y", 0.53f , "z", 3f , "islocal" , true , "time" , 1 , "delay" , 0.1f , "easetype" ,iTween.EaseType.easeOutElastic ));
	}
	
	/// <summary>
	/// Opens the store from the main menu, from Start, or from the directStore and FromTruckSel
	/// paths. The store widgets animate in with staggered delays of 0.2 to 0.37 s, and the
	/// main-menu widgets snap to y of ±2.
	/// </summary>
	void StoreMenuBtnAction (){
			iTween.MoveTo(BorderUpStor.gameObject, iTween.Hash("x",0.0f , "y", 0.85f , "z", 2f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(BorderDownStor.gameObject, iTween.Hash("x",0.0f , "y", 0.0f , "z", 2f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));

			iTween.MoveTo(TitleStor.gameObject, iTween.Hash("x", 0.39f , "y", 0.9f , "z", 3f , "islocal" , true , "time" , 0.4f , "delay" , 0.2f , "easetype" ,iTween.EaseType.easeOutSine ));
			iTween.MoveTo(HomeStor.gameObject, iTween.Hash("x",0.83f , "y", 0.01f , "z", 3f , "islocal" , true , "time" , 1f , "delay" , 0.2f , "easetype" ,iTween.EaseType.easeOutElastic ));
			// MoreStor is placed with y = -0.34. Because its design height is 663 of 800, most of
			// it still reaches onto the screen.
			iTween.MoveTo(MoreStor.gameObject, iTween.Hash("x",0.055f , "y", -0.34f , "z", 3f , "islocal" , true , "time" , 1f , "delay" , 0.3f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(UnLockTruckStor.gameObject, iTween.Hash("x",0.34f , "y", 0.25f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.35f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(NoAdsStor.gameObject, iTween.Hash("x",0.04f , "y", 0.36f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.36f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(UnLockLevelStor.gameObject, iTween.Hash("x",0.65f , "y", 0.35f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.37f , "easetype" ,iTween.EaseType.easeOutElastic ));
			// Each Buy button is placed close to the offer panel whose entrance timing it shares:
			// Buy1 with NoAdsStor (0.36 s), Buy2 with UnLockTruckStor (0.35 s) and Buy3 with
			// UnLockLevelStor (0.37 s).
			iTween.MoveTo(Buy1.gameObject, iTween.Hash("x",0.115f , "y", 0.32f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.35f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Buy2.gameObject, iTween.Hash("x",0.42f , "y", 0.21f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.36f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Buy3.gameObject, iTween.Hash("x",0.725f , "y", 0.312f , "z", 2f , "islocal" , true , "time" , 1.5f , "delay" , 0.37f , "easetype" ,iTween.EaseType.easeOutElastic ));
			
			iTween.MoveTo(UpMenu.gameObject, iTween.Hash("x",0.0f , "y", 1.0f , "z", 1.0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(BottomMenu.gameObject, iTween.Hash("x",0.0f , "y", -1.0f , "z", 1.0f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));

			iTween.MoveTo(MoreMenu.gameObject, iTween.Hash("x",0.05f , "y", -2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(StoreMenu.gameObject, iTween.Hash("x",0.24f , "y", -2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(SetMenu.gameObject, iTween.Hash("x",0.63f , "y", -2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(PlayMenu.gameObject, iTween.Hash("x",0.85f , "y", -2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(AchvMenu.gameObject, iTween.Hash("x",0.05f , "y", 2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(LeaderMenu.gameObject, iTween.Hash("x",0.88f , "y", 2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(TitleMenu.gameObject, iTween.Hash("x",0.24f , "y", 2f , "z", 3f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
	}
	
	/// <summary>
	/// Leaves the store for the main menu. The store widgets snap out to y of ±2 or ±5, and the
	/// main menu animates in as in the other Home handlers.
	/// </summary>
	void HomeBtnActionOfStore(){
			iTween.MoveTo(BorderUpStor.gameObject, iTween.Hash("x",0.0f , "y", 2f , "z", 1f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(BorderDownStor.gameObject, iTween.Hash("x",0.0f , "y", -2f , "z", 1f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			// Several parking x values here (TitleStor 0.45, NoAdsStor 0.34, UnLockTruckStor 0.04,
			// MoreStor 0.09) differ from the entrance x values, so the next store entrance also
			// slides these widgets sideways.
			iTween.MoveTo(TitleStor.gameObject, iTween.Hash("x",0.45f , "y", 5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutSine));
			iTween.MoveTo(HomeStor.gameObject, iTween.Hash("x",0.83f , "y", -2f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(MoreStor.gameObject, iTween.Hash("x",0.09f , "y", -2, "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(NoAdsStor.gameObject, iTween.Hash("x",0.34f , "y", 5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(UnLockTruckStor.gameObject, iTween.Hash("x",0.04f , "y", 5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(UnLockLevelStor.gameObject, iTween.Hash("x",0.65f , "y", 5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Buy1.gameObject, iTween.Hash("x",0.115f , "y", -5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Buy2.gameObject, iTween.Hash("x",0.42f , "y", -5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(Buy3.gameObject, iTween.Hash("x",0.725f , "y", -5f , "z", 2f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			
			iTween.MoveTo(UpMenu.gameObject, iTween.Hash("x",0.0f , "y", 0.82f , "z", 1.0f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(BottomMenu.gameObject, iTween.Hash("x",0.0f , "y", 0.0f , "z", 1.0f , "islocal" , true , "time" , 0.5f , "delay" , 0f , "easetype" ,iTween.EaseType.easeInOutQuad ));
			iTween.MoveTo(BgMenu.gameObject, iTween.Hash("x",0f , "y", 0f , "z", 1f , "islocal" , true , "time" , 0f , "delay" , 0f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(MoreMenu.gameObject, iTween.Hash("x",0.05f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2f , "delay" , 0.4f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(StoreMenu.gameObject, iTween.Hash("x",0.24f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.05f , "delay" , 0.5f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(SetMenu.gameObject, iTween.Hash("x",0.63f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.1f , "delay" , 0.6f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(PlayMenu.gameObject, iTween.Hash("x",0.85f , "y", 0.03f , "z", 2f , "islocal" , true , "time" , 2.15f , "delay" , 0.7f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(AchvMenu.gameObject, iTween.Hash("x",0.05f , "y", 0.88f , "z", 2f , "islocal" , true , "time" , 2f , "delay" , 0.3f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(LeaderMenu.gameObject, iTween.Hash("x",0.88f , "y", 0.88f , "z", 2f , "islocal" , true , "time" , 2f , "delay" , 0.3f , "easetype" ,iTween.EaseType.easeOutElastic ));
			iTween.MoveTo(TitleMenu.gameObject, iTween.Hash("x",0.24f , "y", 0.53f , "z", 3f , "islocal" , true , "time" , 1 , "delay" , 0.1f , "easetype" ,iTween.EaseType.easeOutElastic ));
			
	}
	
	/// <summary>
	/// Sets only pixelInset, with its offset at 0,0, so the texture's lower-left corner sits at its
	/// transform position and the size scales with the screen. Each axis is scaled on its own: at
	/// 1024 x 768, an 84 x 82 design becomes 67.2 x 78.72 pixels. This means the aspect ratio
	/// follows the screen, not the image.
	/// </summary>
	void GuiTextureSizer(GUITexture GUITextureName , float GUITextureWidth , float GUITextureHeight ) {
		GUITextureName.pixelInset = new Rect(0f , 0f , Screen.width * (GUITextureWidth/GUIPageWidth) , Screen.height * (GUITextureHeight / GUIPageHeight));
	}
	
	/// <summary>
	/// Hit-tests only on the frame the primary button goes down. A press while
	/// WebViewTest.ismoreGamesShowing is true is ignored, so taps on that view do not reach the
	/// buttons beneath it.
	/// </summary>
	void Update ()
	{
		
		if (Input.GetMouseButtonDown(0) && WebViewTest.ismoreGamesShowing == false) {
	      	MovementControl(Input.mousePosition);
	    }
	}

	/// <summary>
	/// Runs the level-complete ad action only on Android. On other platforms it only logs. It is
	/// started by the Invoke in the Play branch of MovementControl.
	/// </summary>
	void Ad_LvlCmplt_RunAction () {
		if (Application.platform == RuntimePlatform.Android) {
			gameConfigs.mee.runActions(LoadXML.LEVELCOMPLETE_page , 1);
			print("Ad_LvlCmplt_RunAction is Calling In Mobile");
		} else {
			print("Ad_LvlCmplt_RunAction is Calling But You Dont Have Device!!!");
		}
	}

	/// <summary>
	/// Every button is tested with its own if and no return, so a single press runs each action
	/// whose screen rectangle contains the point. Which buttons can respond depends entirely on
	/// where the screen methods have moved the widgets.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		// Achievements and leaderboard share one rule: when not signed in, the tap only starts
		// authentication, and a second tap after sign-in opens the Play Games view.
		if(AchvMenu.GetScreenRect() .Contains(position))
		{
			  if (!PlayGameServices.isSignedIn())
	    {
	      PlayGameServices.authenticate();
	    }
	    else
	    {
	      PlayGameServices.showAchievements();
	    }
			print("Achievemnt Menu");
		}
		if(LeaderMenu.GetScreenRect() .Contains(position))
		{
			 if (!PlayGameServices.isSignedIn())
			    {
			      PlayGameServices.authenticate();
			    }
			    else
			    {
			      // Opens the leaderboard whose id is held in GSConfig.LB_1, with the all-time
			      // scope.
			      PlayGameServices.showLeaderboard(GSConfig.LB_1, GPGLeaderboardTimeScope.AllTime);
			    }
			print("Leaderboard Menu");
		}
		// Play opens level selection and schedules the level-complete ad action one second later.
		if(PlayMenu.GetScreenRect() .Contains(position))
		{
			LevelSelection();
			Invoke("Ad_LvlCmplt_RunAction", 1f);
			print("Play Pressed");
		}
		// Each of the four More buttons, one per screen, calls the same gameConfigs.moreGames.
		if(MoreMenu .GetScreenRect().Contains(position)) {
			gameConfigs.moreGames();
			print("more menu Pressed");
		}
		if(MoreSet .GetScreenRect().Contains(position)) {
			gameConfigs.moreGames();
			print("more set Pressed");
		}
		if(MoreStor .GetScreenRect().Contains(position)) {
			gameConfigs.moreGames();
			print("more store Pressed");
		}
		if(MoreLS .GetScreenRect().Contains(position)) {
			gameConfigs.moreGames();
			print("MoreLS store Pressed");
		}
		if(StoreMenu .GetScreenRect().Contains(position)) {
			StoreMenuBtnAction();
			print("Store Pressed");
		}
		if(SetMenu .GetScreenRect().Contains(position)) {					
			SettingBtnAction();
			print("set Pressed");
		}
		// HomeLS and BackLS run the same handler, so both return to the main menu.
		if(HomeLS .GetScreenRect().Contains(position)) {
			HomeBtnOfLevelSelectionAction();
			print("achv Pressed");
		}
		if(BackLS .GetScreenRect().Contains(position)) {
			HomeBtnOfLevelSelectionAction();
			print("achv Pressed");
		}
		if(HomeSet .GetScreenRect().Contains(position)) {
			HomeBtnActionAtSettings();
			print("home in sett  Pressed");
		}
		if(HomeStor .GetScreenRect().Contains(position)) {
			HomeBtnActionOfStore();
			print("home store  Pressed");
		}
				
		if(StoreSet .GetScreenRect().Contains(position)) {
			StoreBtnActionAtSettings();
			print("store  Pressed");
		}
		
		// Level1 has no lock check and can always be chosen. For each other level n, the tap works
		// only when Locks[n-2] is inactive in the hierarchy, the state CheckLevelLocks sets. On
		// success the static SelectedLvlCount is set before "selectionPage" loads.
		if(Level1 .GetScreenRect().Contains(position)) {
			SelectedLvlCount=1;	
			Application.LoadLevel("selectionPage");
				
			print("Level  Selected :" + SelectedLvlCount);	
		}
		if (Level2 .GetScreenRect().Contains(position) && !Locks[0].gameObject.activeInHierarchy) {
 			SelectedLvlCount=2;	
			Application.LoadLevel("selectionPage");
			print("Level  Selected :" + SelectedLvlCount);	
		}
		if(Level3 .GetScreenRect().Contains(position) && !Locks[1].gameObject.activeInHierarchy) {
 			SelectedLvlCount=3;	
			Application.LoadLevel("selectionPage");
			print("Level  Selected :" + SelectedLvlCount);	
		}
		if(Level4 .GetScreenRect().Contains(position) && !Locks[2].gameObject.activeInHierarchy) {
 			SelectedLvlCount=4;	
			Application.LoadLevel("selectionPage");
			print("Level  Selected :" + SelectedLvlCount);	
		}
		if(Level5 .GetScreenRect().Contains(position) && !Locks[3].gameObject.activeInHierarchy) {
 			SelectedLvlCount=5;	
			Application.LoadLevel("selectionPage");
			print("Level  Selected :" + SelectedLvlCount);	
		}
		if(Level6 .GetScreenRect().Contains(position) && !Locks[4].gameObject.activeInHierarchy) {
 			SelectedLvlCount=6;	
			Application.LoadLevel("selectionPage");
			print("Level  Selected :" + SelectedLvlCount);	
		}
		if(Level7 .GetScreenRect().Contains(position) && !Locks[5].gameObject.activeInHierarchy) {
 			SelectedLvlCount=7;	
			Application.LoadLevel("selectionPage");
			print("Level  Selected :" + SelectedLvlCount);	
		}
		if(Level8 .GetScreenRect().Contains(position) && !Locks[6].gameObject.activeInHierarchy) {
 			SelectedLvlCount=8;	
			Application.LoadLevel("selectionPage");
			print("Level  Selected :" + SelectedLvlCount);	
		}
		if(Level9 .GetScreenRect().Contains(position) && !Locks[7].gameObject.activeInHierarchy) {
 			SelectedLvlCount=9;	
			Application.LoadLevel("selectionPage");
			print("Level  Selected :" + SelectedLvlCount);	
		}
		if(Level10 .GetScreenRect().Contains(position) && !Locks[8].gameObject.activeInHierarchy) {
 			SelectedLvlCount=10;	
			Application.LoadLevel("selectionPage");
			print("Level  Selected :" + SelectedLvlCount);	
		}
		
		// Level buy
		if(Buy1 .GetScreenRect().Contains(position)) {
            // Buy1 sells the no-ads product, Buy2 the trucks product, and Buy3 the
            // trucks-and-levels bundle. The product ids must match the ones queried in Start and
            // compared in both billing handlers.
            GoogleIAB.purchaseProduct("com.daldalor.casinotransporter3d.noads", "payload that gets stored and returned");
			print("Buy_Noads,,,buy2");
		}
		if(Buy2 .GetScreenRect().Contains(position)) {
           GoogleIAB.purchaseProduct("com.daldalor.casinotransporter3d.unlockalltrucks", "payload that gets stored and returned");
			print("Buy_UnLockTrucks,,buy1");	
		}
		if(Buy3 .GetScreenRect().Contains(position)) {
            GoogleIAB.purchaseProduct("com.daldalor.casinotransporter3d.unlockalltrucksandlevels", "payload that gets stored and returned");

			print("Buy_Levels&Trucks...buy3");	

		}
		
		
		
	}


	/// <summary>
	/// Each productId is checked with its own if, and an id that matches none changes nothing. The
	/// granted content is written as the string "true" (or, for levels, the int 10) because
	/// checkLocks compares against exactly those values.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		if( purchase.productId == "com.daldalor.casinotransporter3d.noads" )
		{
			PlayerPrefs.SetString(gameEnum.NoAds ,"true");
			Buy1.gameObject.SetActive(false);
		}

		if( purchase.productId == "com.daldalor.casinotransporter3d.unlockalltrucks" )
		{
			// The trucks product is saved as four separate flags. checkLocks hides Buy2 only when
			// all four read "true".
			PlayerPrefs.SetString(gameEnum.Bus2unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus3unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus4unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus5unlocked ,"true");
			Buy2.gameObject.SetActive(false);
		}

		if( purchase.productId == "com.daldalor.casinotransporter3d.unlockalltrucksandlevels" )
		{
			PlayerPrefs.SetString(gameEnum.Bus2unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus3unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus4unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus5unlocked ,"true");
			// The bundle sets the unlocked-level count to 10. That is the value CheckLevelLocks
			// needs to clear all nine locks (limit 8) and the exact value checkLocks needs to hide
			// Buy3.
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked ,10);
			Buy3.gameObject.SetActive(false);
		}

	  // Re-evaluates the Buy buttons from the values just saved.
	  checkLocks();
	}
	
	
	/// <summary>
	/// Registered in Start for failed purchases. It leaves PlayerPrefs and the Buy buttons as they
	/// were.
	/// </summary>
	void purchaseFailedEvent( string error )
	{
		
		string[] skus = new string[] { "com.daldalor.casinotransporter3d.noads", "com.daldalor.casinotransporter3d.unlockalltrucks", "com.daldalor.casinotransporter3d.unlockalltrucksandlevels" };

	}
	
	
	/// <summary>
	/// Registered in Start. On a failed inventory query nothing changes, so the buttons keep what
	/// checkLocks set from locally saved prefs.
	/// </summary>
	void queryInventoryFailedEvent( string error )
	{
	}
	
	
	/// <summary>
	/// Restores entitlements from the store account. Every owned product found in the inventory is
	/// written into PlayerPrefs with the same values purchaseSucceededEvent uses, so content owned
	/// on the account is granted even if the local prefs lack it. Empty lists change nothing, and
	/// checkLocks still runs.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		// Logs how many purchases and product details the query returned, then dumps both lists
		// through Prime31.Utils.logObject.
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );

		foreach( var purchase in purchases )
		{
			if( purchase.productId == "com.daldalor.casinotransporter3d.noads" )
			{PlayerPrefs.SetString(gameEnum.NoAds ,"true");
				Buy1.gameObject.SetActive(false);
			}
			if( purchase.productId == "com.daldalor.casinotransporter3d.unlockalltrucks" )
			{
			PlayerPrefs.SetString(gameEnum.Bus2unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus3unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus4unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus5unlocked ,"true");
				Buy2.gameObject.SetActive(false);
			}
			if( purchase.productId == "com.daldalor.casinotransporter3d.unlockalltrucksandlevels" )
			{
			PlayerPrefs.SetString(gameEnum.Bus2unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus3unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus4unlocked ,"true");
			PlayerPrefs.SetString(gameEnum.Bus5unlocked ,"true");
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked ,10);
				// Owning the bundle hides both Buy2 and Buy3 here, since the bundle also writes
				// all four truck flags.
				Buy2.gameObject.SetActive(false);		Buy3.gameObject.SetActive(false);
			}
			
		}

	  checkLocks();
	}

	/// <summary>
	/// Hides a Buy button only when its content reads as owned. GetString returns an empty string
	/// for a missing key, so it never equals "true". Buy3 and the level offer panel are hidden only
	/// when all four truck flags are "true" and the level count is exactly 10. With a count of 11,
	/// both stay visible. The method never re-shows anything, so it can only hide buttons.
	/// </summary>
	void checkLocks () {
		if (PlayerPrefs.GetString(gameEnum.NoAds) == "true") {
			Buy1.gameObject.SetActive(false);		
		}

		if (PlayerPrefs.GetString(gameEnum.Bus2unlocked) == "true" && PlayerPrefs.GetString(gameEnum.Bus3unlocked) == "true" && PlayerPrefs.GetString(gameEnum.Bus4unlocked) == "true" && PlayerPrefs.GetString(gameEnum.Bus5unlocked) == "true") {
			Buy2.gameObject.SetActive(false);		
		}

		if (PlayerPrefs.GetString(gameEnum.Bus2unlocked) == "true" && PlayerPrefs.GetString(gameEnum.Bus3unlocked) == "true" && PlayerPrefs.GetString(gameEnum.Bus4unlocked) == "true" && PlayerPrefs.GetString(gameEnum.Bus5unlocked) == "true" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 10) {
			Buy3.gameObject.SetActive(false);
			UnLockLevelStor.gameObject.SetActive(false);		
		}
	}
}
