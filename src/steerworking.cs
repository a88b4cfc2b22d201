using UnityEngine;

/// <summary>
/// On-screen steering wheel. A drag that starts on the wheel turns it: right gives a negative
/// angle (JControlledCar flips the sign), a quarter of the screen width is full lock.
/// </summary>
public class steerworking : MonoBehaviour {

	public static float wheelAngle;
	public float fullLockWidth = 0.25f;
	bool dragging;
	float pressX;

	void Awake () {
		wheelAngle = 0;
	}

	void Update () {
		Vector2 pos = Input.mousePosition;
		if(Input.GetMouseButtonDown(0) && guiTexture.GetScreenRect().Contains(pos))
		{
			dragging = true;
			pressX = pos.x;
		}
		if(!Input.GetMouseButton(0))
			dragging = false;
		if(dragging)
			wheelAngle = Mathf.Clamp(-(pos.x - pressX) / (Screen.width * fullLockWidth) * 100, -100, 100);
		else
			wheelAngle = 0;
	}
}
