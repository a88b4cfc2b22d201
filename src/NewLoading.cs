using UnityEngine;

/// <summary>
/// LoadingPage scene: loads the level the previous screen named in levelName.
/// </summary>
public class NewLoading : MonoBehaviour
{
	public static string levelName;
	
	void Start()
	{
		Application.LoadLevel(levelName);
	}
}
