using UnityEngine;

/// <summary>
/// Trigger at the truck's front: remembers the name of the last trigger it entered.
/// </summary>
public class frontcheck : MonoBehaviour {

	public static string isfront = "";

	void Awake () {
		isfront = "";
	}

	void OnTriggerEnter (Collider other) {
		isfront = other.gameObject.name;
	}
}
