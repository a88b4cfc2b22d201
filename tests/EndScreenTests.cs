/*
 * Drives the end-of-level screens through ScreenPlay. Each test sets prefs and statics the way a
 * finished level 3 leaves them, loads the screen, and then checks three things: what it saves in
 * PlayerPrefs, what it prints (captured with ScreenPlay.Printed) and which labels appear in
 * Host.Drawn. Button tests tap a GUITexture by name and check the scene that loads. The static
 * currentlevel and unlocklevel fields decide what the screens compute, so each test sets them
 * before the scene loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EndScreenTests
{
	/// <summary>Opens an end screen after a run of level 3 (the statics a level leaves behind).</summary>
	static string Open(string scene, int levels = 0, int score = 0, bool signedIn = false)
	{
		// Open is wrapped in Printed, so the returned text is everything printed while the scene
		// loads and during the three-second settle, such as score submissions. The prefs lambda
		// runs after ScreenPlay.Open has reset the world, so these values survive the reset.
		return ScreenPlay.Printed(() => ScreenPlay.Open(scene, () =>
		{
			JControlledCar.currentlevel = 3;
			LevelFailFinal.unlocklevel = 0;
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, levels);
			PlayerPrefs.SetInt(gameEnum.Score, score);
			PlayerPrefs.SetString("Time", "01:23");
			if (signedIn)
				PlayGameServices.authenticate();
		}));
	}

	/// <summary>
	/// The leading space in " " + text stops Label("300") from also matching a label that ends in
	/// "1300".
	/// </summary>
	static bool Label(string text) { return Host.Drawn.Any(d => d.StartsWith("Label ") && d.EndsWith(" " + text)); }

	[Fact]
	public void LevelCompleteBanksTheRunAndShowsTimeAndScore()
	{
		// The inputs are level 3, 2 levels saved and a score of 100. Unlocked levels become 4
		// (current level + 1). The score becomes 100 + 200 = 300, and that total is the one
		// submitted. Bus2 is unlocked because level 3 is past level 2 in the truck table below.
		string printed = Open("LEVELUPCASINO", 2, 100, true);
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Bus2unlocked));
		Assert.Equal(300, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Contains("PlayGameServices.submitScore LEADERBOARD_TOTAL_SCORE 300", printed);
		Assert.Contains("PlayGameServices.unlockAchievement ACH_REACH_LEVEL_4", printed);
		Assert.True(Label("01:23") && Label("300"));
	}

	/// <summary>
	/// The saved count is raised only when it is lower: 0 with level 1 gives 2, 3 with level 3
	/// gives 4, and 4 or 9 stay as they are. A score of 500 becomes 700 in every row.
	/// </summary>
	[Theory]
	[InlineData(0, 1, 2)]
	[InlineData(3, 3, 4)]
	[InlineData(4, 3, 4)]
	[InlineData(9, 3, 9)]
	public void LevelCompleteOnlyRaisesUnlockedLevelsAndAlwaysAdds200(int saved, int level, int expected)
	{
		// Prefs are set through the empty "blank" scene. currentlevel is set after Open and before
		// the end screen loads, so the screen reads this value and not the default 3 from Open.
		ScreenPlay.Open("blank", () => { PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, saved); PlayerPrefs.SetInt(gameEnum.Score, 500); });
		JControlledCar.currentlevel = level;
		Host.LoadScene("LEVELUPCASINO");
		Assert.Equal(expected, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(700, PlayerPrefs.GetInt(gameEnum.Score));
	}

	/// <summary>
	/// A truck unlocks every two levels: level 1 unlocks none, levels 2–3 unlock Bus2, levels 4–5
	/// Bus3, and so on up to Bus5 at level 8. The selected truck is the newest one unlocked, or
	/// empty at level 1.
	/// </summary>
	[Theory]
	[InlineData(1, 1, "")]
	[InlineData(2, 2, "Truck2")]
	[InlineData(3, 2, "Truck2")]
	[InlineData(4, 3, "Truck3")]
	[InlineData(5, 3, "Truck3")]
	[InlineData(6, 4, "Truck4")]
	[InlineData(7, 4, "Truck4")]
	[InlineData(8, 5, "Truck5")]
	public void LevelCompleteUnlocksTrucksByLevel(int level, int lastUnlocked, string selected)
	{
		ScreenPlay.Open("blank");
		JControlledCar.currentlevel = level;
		Host.LoadScene("LEVELUPCASINO");
		// Each of Bus2..Bus5 must read exactly "true" when bus ≤ lastUnlocked, and anything else
		// when it is higher.
		for (int bus = 2; bus <= 5; bus++)
			Assert.Equal(bus <= lastUnlocked, PlayerPrefs.GetString("Bus" + bus + "unlocked") == "true");
		Assert.Equal(selected, TruckSelection.selectedcar);
	}

	/// <summary>
	/// The level scenes follow from current level 3: Next loads LEVEL4 and Replay loads LEVEL3.
	/// </summary>
	[Theory]
	[InlineData("LEVELUPCASINO", "NextLC", "LEVEL4")]
	[InlineData("LEVELUPCASINO", "ReplayLC", "LEVEL3")]
	[InlineData("LEVELUPCASINO", "HomeLC", "CasinoPages")]
	[InlineData("LFCASINO", "ReplayLF", "LEVEL3")]
	[InlineData("LFCASINO", "HomeLF", "CasinoPages")]
	[InlineData("LevelFailPage", "Replay", "LEVEL3")]
	[InlineData("LevelFailPage", "Home", "CasinoPages")]
	[InlineData("GameWinPageee", "Replay", "LEVEL3")]
	[InlineData("GameWinPageee", "Home", "CasinoPages")]
	public void EndScreenButtonsLoadTheirScene(string scene, string button, string loads)
	{
		Open(scene);
		ScreenPlay.Tap(button);
		Assert.Equal(loads, Application.loadedLevelName);
		// A level scene must also be named in NewLoading.levelName, not only loaded.
		if (loads.StartsWith("LEVEL"))
			Assert.Equal(loads, NewLoading.levelName);
	}

	[Theory]
	[InlineData("LEVELUPCASINO", "MoreLC", "gameConfigs.moreGames")]
	[InlineData("LEVELUPCASINO", "ShareLC", "gameConfigs.postOnFacebook")]
	[InlineData("LEVELUPCASINO", "LeaderLC", "PlayGameServices.showLeaderboard")]
	[InlineData("LEVELUPCASINO", "AchvLC", "PlayGameServices.showAchievements")]
	[InlineData("LFCASINO", "MoreLF", "gameConfigs.moreGames")]
	public void EndScreenButtonsCallTheirStandIns(string scene, string button, string called)
	{
		Open(scene);
		// The leaderboard and achievements buttons only sign in on the first tap and do not print
		// their call. The second tap prints the call for every button.
		bool signsIn = button == "LeaderLC" || button == "AchvLC";
		Assert.Equal(!signsIn, ScreenPlay.Printed(() => ScreenPlay.Tap(button)).Contains(called));
		Assert.Equal(signsIn, PlayGameServices.isSignedIn());
		Assert.Contains(called, ScreenPlay.Printed(() => ScreenPlay.Tap(button)));
	}

	/// <summary>
	/// Saved levels become the larger of saved and unlocklevel (3 and 5 give 5, 5 and 2 keep 5).
	/// The fail page adds 0 to the score and shows a run of "0". The win page adds 200 (100 becomes
	/// 300) and shows "200".
	/// </summary>
	[Theory]
	[InlineData("LevelFailPage", 3, 5, 5, 100, "0")]
	[InlineData("LevelFailPage", 5, 2, 5, 100, "0")]
	[InlineData("GameWinPageee", 3, 0, 3, 300, "200")]
	public void FinalScreensBankAndRunTheBackdrop(string scene, int saved, int unlock, int levels, int score, string run)
	{
		// Open sets unlocklevel to 0, so the row's value is written afterwards, before the final
		// screen loads.
		Open("blank", saved, 100);
		LevelFailFinal.unlocklevel = unlock;
		Host.LoadScene(scene);
		Host.Wait(2);
		Assert.Equal(levels, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(score, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.True(Label(run) && Label("" + score));
		// After two seconds the backdrop has scrolled past x 2904 and the camera sits at height
		// 30, to three decimals.
		Assert.True(ScreenPlay.Obj("SnowroadMenu1").transform.position.x > 2904);
		Assert.Equal(30, ScreenPlay.Obj("cam").transform.position.y, 3);
	}
}
