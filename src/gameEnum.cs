using UnityEngine;

/// <summary>
/// PlayerPrefs keys for the saved progress. The bus keys equal the literals LeveluP and
/// TruckSelection use.
/// </summary>
public class gameEnum
{
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string Score = "Score";
	public const string NoAds = "NoAds";
	public const string Bus2unlocked = "Bus2unlocked";
	public const string Bus3unlocked = "Bus3unlocked";
	public const string Bus4unlocked = "Bus4unlocked";
	public const string Bus5unlocked = "Bus5unlocked";
}
