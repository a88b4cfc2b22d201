using UnityEngine;

/// <summary>
/// Holds a prefab reference only; the class has no behaviour of its own.
/// </summary>
public class InstantiateMen : MonoBehaviour {
	public GameObject men;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
