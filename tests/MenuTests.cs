/*
 * ScreenPlay gives every menu and end-screen test a fresh world. It resets the Host, registers the
 * scenes plus an empty "blank" scene, and clears the statics the screens read, some of them
 * through reflection. It then runs an optional prefs callback, loads the scene and waits three
 * seconds. Tap clicks the middle of a GUITexture's screen rect, Shown also requires that middle to
 * lie on screen, and Printed captures Console output. MenuTests use these to walk through the
 * menu, truck selection and loading scenes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The menus' and end screens' way of playing: a fresh world, a scene from the example, taps on what shows.</summary>
static class ScreenPlay
{
	/// <summary>
	/// These flags reach the non-public static fields: PlayGameServices' sign-in flag and every
	/// private static field of GoogleIABManager.
	/// </summary>
	const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static;

	/// <summary>Clears prefs and the statics the screens read, sets prefs, loads the scene, lets tweens settle.</summary>
	public static void Open(string scene, Action prefs = null)
	{
		Host.Reset();
		Scenes.RegisterAll();
		Host.Register("blank", () => { });
		typeof(PlayGameServices).GetField("signedIn", Hidden).SetValue(null, false);
		foreach (FieldInfo f in typeof(GoogleIABManager).GetFields(Hidden))
			f.SetValue(null, null);
		MenuCasino.FromLevelSel = MenuCasino.FromTruckSel = MenuCasino.directStore = MenuCasino.cameFromLevelCompeter = false;
		MenuCasino.SelectedLvlCount = 0;
		TruckSelection.selectedcar = "";
		NewLoading.levelName = null;
		WebViewTest.ismoreGamesShowing = false;
		// The callback runs after the reset, so its prefs survive it, and before the load, so the
		// scene reads them.
		if (prefs != null) prefs();
		Host.LoadScene(scene);
		Host.Wait(3);
	}

	public static GameObject Obj(string name) { return Host.Objects.First(o => o.name == name); }

	public static Rect RectOf(string name) { return Obj(name).GetComponent<GUITexture>().GetScreenRect(); }

	/// <summary>A click at the middle of the named GUITexture, then the tweens settle.</summary>
	public static void Tap(string name)
	{
		Rect r = RectOf(name);
		Host.Click(r.x + r.width / 2, r.y + r.height / 2);
		Host.Wait(3);
	}

	public static bool Shown(string name)
	{
		Rect r = RectOf(name);
		float x = r.x + r.width / 2, y = r.y + r.height / 2;
		// A texture that a tween has moved off screen counts as hidden even while it is active.
		return Obj(name).activeInHierarchy && x >= 0 && x < Screen.width && y >= 0 && y < Screen.height;
	}

	/// <summary>What the stand-ins and scripts print while act runs.</summary>
	public static string Printed(Action act)
	{
		TextWriter old = Console.Out;
		StringWriter w = new StringWriter();
		Console.SetOut(w);
		try { act(); }
		finally { Console.SetOut(old); }
		return w.ToString();
	}
}

public class MenuTests
{
	static void Open(string scene, Action prefs = null) { ScreenPlay.Open(scene, prefs); }
	static void Tap(string name) { ScreenPlay.Tap(name); }
	static bool Shown(string name) { return ScreenPlay.Shown(name); }

	[Fact]
	public void OpeningSizesTheGuiTweensHomeInSetsLocksQueriesStoreAndRunsAd()
	{
		string printed = ScreenPlay.Printed(() => Open("CasinoPages", () =>
		{
			// The screen size is set inside the callback so the GUI is sized at load: BgMenu
			// matches the 640 width.
			Screen.width = 640; Screen.height = 400;
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		}));
		Assert.Equal(640, ScreenPlay.RectOf("BgMenu").width);
		Assert.Equal(new Rect(544, 12, 40, 44.5f).ToString(), ScreenPlay.RectOf("PlayMenu").ToString());
		Assert.True(Shown("TitleMenu") && Shown("AchvMenu") && Shown("LeaderMenu"));
		// With 3 levels saved, lock 3 is off and lock 4 is on.
		Assert.False(ScreenPlay.Obj("Lock3").activeSelf);
		Assert.True(ScreenPlay.Obj("Lock4").activeSelf);
		Assert.Contains("queryInventorySucceededEvent. total purchases: 0", printed);
		Assert.True(ScreenPlay.Obj("Buy1").activeSelf && ScreenPlay.Obj("Buy2").activeSelf && ScreenPlay.Obj("Buy3").activeSelf);
		Assert.Contains("gameConfigs.runActions MENU_page 1", printed);
	}

	[Theory]
	[InlineData("PlayMenu", "Level1", "HomeLS")]
	[InlineData("PlayMenu", "Level10", "BackLS")]
	[InlineData("SetMenu", "MidSet", "HomeSet")]
	[InlineData("StoreMenu", "Buy3", "HomeStor")]
	[InlineData("SetMenu", "MidSet", "StoreSet")]
	public void EachScreenOpensAndItsHomeOrBackLeavesIt(string button, string part, string back)
	{
		Open("CasinoPages");
		Tap(button);
		Assert.True(Shown(part) && Shown(back));
		Assert.False(Shown("PlayMenu"));
		Tap(back);
		Assert.False(Shown(part));
		// Both rects are read in every row but are used only by the StoreSet row. That row ends on
		// the store, with Buy1 lying horizontally inside NoAdsStor.
		Rect ads = ScreenPlay.RectOf("NoAdsStor"), buy = ScreenPlay.RectOf("Buy1");
		if (back == "StoreSet")
			Assert.True(Shown("Buy1") && ads.x < buy.x && buy.x + buy.width < ads.x + ads.width);
		else
			Assert.True(Shown("PlayMenu") && Shown("StoreMenu"));
	}

	[Theory]
	[InlineData(0, 1, true)]
	[InlineData(0, 2, false)]
	[InlineData(3, 3, true)]
	[InlineData(3, 4, false)]
	[InlineData(10, 10, true)]
	public void LevelPickLoadsTruckSelectionOnlyWhileUnlocked(int saved, int level, bool loads)
	{
		Open("CasinoPages", () => PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, saved));
		Tap("PlayMenu");
		Tap("Level" + level);
		// Level 1 loads even with nothing saved. A level above the saved count stays on the menu
		// and leaves SelectedLvlCount at 0.
		Assert.Equal(loads ? "selectionPage" : "CasinoPages", Application.loadedLevelName);
		Assert.Equal(loads ? level : 0, MenuCasino.SelectedLvlCount);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(6)]
	[InlineData(10)]
	public void LocksOpenUpToTheSavedLevel(int saved)
	{
		Open("CasinoPages", () => PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, saved));
		// Level 1 has no lock; lock n is active exactly when n is above the saved count.
		for (int level = 2; level <= 10; level++)
			Assert.Equal(level > saved, ScreenPlay.Obj("Lock" + level).activeSelf);
	}

	[Fact]
	public void UnpaidStoreUnlocksNothing()
	{
		Open("CasinoPages");
		Tap("StoreMenu");
		string printed = ScreenPlay.Printed(() => { Tap("Buy1"); Tap("Buy2"); Tap("Buy3"); });
		Assert.Contains("com.daldalor.casinotransporter3d.unlockalltrucksandlevels: unpaid", printed);
		Assert.True(Shown("Buy1") && Shown("Buy2") && Shown("Buy3"));
		// Without a paid purchase, the string prefs stay at their default "" and the level count
		// at 0.
		Assert.Equal("", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.Equal("", PlayerPrefs.GetString(gameEnum.Bus2unlocked));
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Theory]
	[InlineData("noads", "Buy1", false, false)]
	[InlineData("unlockalltrucks", "Buy2", true, false)]
	[InlineData("unlockalltrucksandlevels", "Buy3", true, true)]
	public void PurchaseStoresWhatWasBoughtAndHidesItsButton(string product, string buy, bool trucks, bool levels)
	{
		Open("CasinoPages");
		Tap("StoreMenu");
		// The purchase callback is called directly with the product id. The reload of CasinoPages
		// below checks that the result persists through prefs.
		GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = "com.daldalor.casinotransporter3d." + product });
		Assert.False(ScreenPlay.Obj(buy).activeSelf);
		Assert.Equal(product == "noads", PlayerPrefs.GetString(gameEnum.NoAds) == "true");
		foreach (string bus in new[] { gameEnum.Bus2unlocked, gameEnum.Bus3unlocked, gameEnum.Bus4unlocked, gameEnum.Bus5unlocked })
			Assert.Equal(trucks, PlayerPrefs.GetString(bus) == "true");
		Host.LoadScene("CasinoPages");
		Host.Wait(3);
		Assert.False(ScreenPlay.Obj(buy).activeSelf);
		Assert.Equal(!levels, ScreenPlay.Obj("Lock2").activeSelf);
		Assert.Equal(!levels, ScreenPlay.Obj("Lock10").activeSelf);
	}

	[Theory]
	[InlineData("AchvMenu", "PlayGameServices.showAchievements")]
	[InlineData("LeaderMenu", "PlayGameServices.showLeaderboard LEADERBOARD_TOTAL_SCORE")]
	public void FirstTapSignsInTheNextShows(string button, string shown)
	{
		Open("CasinoPages");
		string first = ScreenPlay.Printed(() => Tap(button));
		Assert.True(PlayGameServices.isSignedIn());
		Assert.DoesNotContain(shown, first);
		Assert.Contains(shown, ScreenPlay.Printed(() => Tap(button)));
	}

	[Theory]
	[InlineData(null, "MoreMenu")]
	[InlineData("SetMenu", "MoreSet")]
	[InlineData("StoreMenu", "MoreStor")]
	[InlineData("PlayMenu", "MoreLS")]
	public void MoreButtonsCallThePromotion(string screen, string more)
	{
		Open("CasinoPages");
		// A null screen taps the More button of the home screen itself.
		if (screen != null)
			Tap(screen);
		Assert.Contains("gameConfigs.moreGames", ScreenPlay.Printed(() => Tap(more)));
	}

	[Fact]
	public void NextAndPreviousStepThroughTrucksWithLocksAndDimmedEnds()
	{
		Open("selectionPage", () => PlayerPrefs.SetString(gameEnum.Bus3unlocked, "true"));
		// Truck 1 is always open, and truck 3 is opened by the pref, so trucks 2, 4 and 5 are
		// locked.
		bool[] locked = { false, true, false, true, true };
		for (int truck = 1; truck <= 6; truck++)
		{
			if (truck > 1)
				Tap("NextTS");
			// The sixth tap on Next stays at truck 5, and Next is dimmed to alpha 0.2. Five taps
			// on Previous go back to truck 1 and dim Previous.
			int n = Math.Min(truck, 5);
			for (int i = 1; i <= 5; i++)
				Assert.Equal(i == n, ScreenPlay.Obj("Truck" + i).activeSelf);
			Assert.Equal(locked[n - 1], ScreenPlay.Obj("TruckLock").activeSelf);
		}
		Assert.Equal(0.2f, ScreenPlay.Obj("NextTS").GetComponent<GUITexture>().color.a);
		for (int i = 0; i < 5; i++)
			Tap("PreviousTS");
		Assert.True(ScreenPlay.Obj("Truck1").activeSelf && !ScreenPlay.Obj("TruckLock").activeSelf);
		Assert.Equal(0.2f, ScreenPlay.Obj("PreviousTS").GetComponent<GUITexture>().color.a);
	}

	[Fact]
	public void PickingTheTruckLoadsThePickedLevel()
	{
		Open("CasinoPages", () => PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3));
		Tap("PlayMenu");
		Tap("Level3");
		// The click in the middle of the screen picks the truck shown, which is truck 1, and loads
		// the level picked before.
		Host.Click(640, 400);
		Assert.Equal("truck1", TruckSelection.selectedcar);
		Assert.Equal("LEVEL3", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(2, "true", true)]
	[InlineData(2, "True", false)]
	[InlineData(3, "1", false)]
	[InlineData(4, "true", true)]
	[InlineData(5, "true", true)]
	[InlineData(5, "Locked", false)]
	public void OnlyTrueUnlocksAPick(int truck, string saved, bool picks)
	{
		Open("selectionPage", () => PlayerPrefs.SetString("Bus" + truck + "unlocked", saved));
		// SelectedLvlCount is set after Open, which resets it to 0. A successful pick therefore
		// loads LEVEL2.
		MenuCasino.SelectedLvlCount = 2;
		for (int i = 1; i < truck; i++)
			Tap("NextTS");
		Host.Click(640, 400);
		// Only the exact string "true" unlocks; "True", "1" and "Locked" leave the pick empty and
		// stay on the selection page.
		Assert.Equal(picks ? "truck" + truck : "", TruckSelection.selectedcar);
		Assert.Equal(picks ? "LEVEL2" : "selectionPage", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("BackTS", "Level1")]
	[InlineData("StoreTS", "Buy1")]
	public void BackAndStoreReturnToTheMenusScreen(string button, string shown)
	{
		Open("selectionPage");
		Tap(button);
		Assert.Equal("CasinoPages", Application.loadedLevelName);
		// Back reopens the level list (Level1) and Store reopens the store (Buy1), never the home
		// screen.
		Assert.True(Shown(shown));
		Assert.False(Shown("PlayMenu"));
	}

	[Fact]
	public void LoadingPageLoadsTheNamedLevel()
	{
		Open("blank");
		NewLoading.levelName = "LEVEL7";
		Host.LoadScene("LoadingPage");
		// One step is enough for the loading page to load the level named in levelName.
		Host.Step();
		Assert.Equal("LEVEL7", Application.loadedLevelName);
	}
}
