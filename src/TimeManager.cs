using UnityEngine;

/// <summary>
/// On the level's MainCamera: counts the level's play time in scaled time, so a pause stops it.
/// </summary>
public class TimeManager : MonoBehaviour
{
	float playTime;
	
	void Update()
	{
		playTime += Time.deltaTime;
	}
	
	/// <summary>
	/// Play time as "MM:SS", e.g. 75 seconds gives "01:15".
	/// </summary>
	public string GuiTimeText()
	{
		int seconds = Mathf.FloorToInt(playTime);
		return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}
}
