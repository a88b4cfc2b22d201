using UnityEngine;

/// <summary>
/// On-screen pedals. Sits on the controls object, which stays hidden until JControlledCar shows
/// it (after the intro or on skip).
/// </summary>
public class multitouch : MonoBehaviour {

	public static GameObject controls;
	public static bool accelG, deAccelG;
	public GUITexture accelerator;
	public GUITexture brake;

	void Awake () {
		controls = gameObject;
		accelG = false;
		deAccelG = false;
		controls.SetActive(false);
	}

	void Update () {
		bool held = Input.GetMouseButton(0);
		Vector2 pos = Input.mousePosition;
		accelG = held && accelerator.GetScreenRect().Contains(pos);
		deAccelG = held && brake.GetScreenRect().Contains(pos);
	}
}
