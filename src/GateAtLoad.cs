using UnityEngine;

public class GateAtLoad : MonoBehaviour {

	GUITexture noGoodsPopUp;
	GameObject Goods;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider gate){
		// GameObject.Find skips inactive objects, so the level fails when no active Goods object
		// exists as the player enters.
		if(GameObject.Find("Goods") ==null)
		{
		if(gate.gameObject.tag=="Player"){
		Invoke("NoLoad",0);
		}
		}
		
		}
		void NoLoad()
		{
			JControlledCar.LevelFail();
		}
}
