using UnityEngine;

public class Wayshow : MonoBehaviour {
	
	public GameObject Board;
	// Use this for initialization
	void Start () {
		
		Board.SetActive(false);
	
	}
	 
    
	// Update is called once per frame
	void Update () {
		
		
	
	}
	
	/// <summary>
	/// The board stays hidden until a Player-tagged collider enters, and nothing here hides it
	/// again.
	/// </summary>
	void OnTriggerEnter(Collider coll){
		if(coll.gameObject.tag=="Player")
		{
			Debug.Log("direction Board Activated");
		Board.SetActive(true);}
	}
	
}
