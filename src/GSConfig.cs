using UnityEngine;
using Prime31;

/// <summary>
/// Play Games ids and the achievement check run by the menu and the end screens.
/// </summary>
public class GSConfig
{
	public const string LB_1 = "LEADERBOARD_TOTAL_SCORE";
	
	// Placeholder ids; entry i is earned by reaching level i+2 (LevelsUnlocked is the highest level
	// reached, so finishing level 1 earns the first one).
	static readonly string[] levelAchievements = {
		"ACH_REACH_LEVEL_2", "ACH_REACH_LEVEL_3", "ACH_REACH_LEVEL_4",
		"ACH_REACH_LEVEL_5", "ACH_REACH_LEVEL_6", "ACH_REACH_LEVEL_7",
		"ACH_REACH_LEVEL_8", "ACH_REACH_LEVEL_9", "ACH_REACH_LEVEL_10"
	};
	
	/// <summary>
	/// Reports every achievement the saved progress has earned; unlocking one twice is harmless,
	/// so all earned ones are sent each time. Does nothing while signed out.
	/// </summary>
	public static void checkAchievments()
	{
		if(!PlayGameServices.isSignedIn())
			return;
		int reached = Mathf.Min(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked), levelAchievements.Length + 1);
		for(int level = 2; level <= reached; level++)
			PlayGameServices.unlockAchievement(levelAchievements[level - 2]);
	}
}
