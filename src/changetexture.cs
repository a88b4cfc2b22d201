using UnityEngine;

/// <summary>
/// Drive/reverse lever. A swipe that starts on it picks drive when released to the right and
/// reverse when released to the left; park holds until the first swipe.
/// </summary>
public class changetexture : MonoBehaviour {

	public static bool isright, swipegear, park;
	public Texture2D driveTex;
	public Texture2D reverseTex;
	public float swipePixels = 20;
	bool pressed;
	float pressX, lastX;

	void Awake () {
		isright = false;
		swipegear = false;
		park = true;
	}

	void Update () {
		Vector2 pos = Input.mousePosition;
		if(Input.GetMouseButtonDown(0) && guiTexture.GetScreenRect().Contains(pos))
		{
			pressed = true;
			pressX = pos.x;
		}
		if(!pressed)
			return;
		if(Input.GetMouseButton(0))
		{
			lastX = pos.x;
			return;
		}
		pressed = false;
		if(lastX - pressX > swipePixels)
			SelectGear(false);
		else if(pressX - lastX > swipePixels)
			SelectGear(true);
	}

	void SelectGear (bool reverse) {
		swipegear = reverse;
		isright = !reverse;
		park = false;
		guiTexture.texture = reverse ? reverseTex : driveTex;
	}
}
