/*
 * Toggles a projector found by name when this object is clicked, and each frame shows the on or
 * off texture to match. The state sits in the static lite1 and is reapplied in Start, so it
 * carries across scene loads.
 */
using UnityEngine;

public class Light : MonoBehaviour {

	public Texture2D TorchOffTex;
	public Texture2D TorchOnTex;
	public static bool lite1;
	
	private GameObject TruckTorche;
	void Start()
	{
		TruckTorche = GameObject.Find("Blob Light Projector");
		TruckTorche.SetActive(lite1);
	}
	
	void OnMouseDown()
	{
		if(lite1 == false)
		{
			lite1 = true;
			TruckTorche.SetActive(true);
			print("liteON");
		}
		else
		{
			lite1 = false;
			TruckTorche.SetActive(false);
			print("liteOff");
		}
	}
	
	void Update()
	{
		if(lite1){
			transform.guiTexture.texture = TorchOnTex;
		}
		else
		{
			transform.guiTexture.texture = TorchOffTex;
		}
	}
	
}
