using UnityEngine;

/// <summary>
/// Traffic vehicle: drives to its target once the bus trigger of its index (1..6) has set its
/// flag. JControlledCar clears the flags when a level starts.
/// </summary>
public class moveCarNow : MonoBehaviour {

	public static bool startnow1, startnow2, startnow3, startnow4, startnow5, startnow6;
	public int index = 1;
	public float speed = 10;
	public Transform target;

	void Update () {
		if(!MyFlag())
			return;
		transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
	}

	bool MyFlag () {
		switch(index)
		{
			case 1: return startnow1;
			case 2: return startnow2;
			case 3: return startnow3;
			case 4: return startnow4;
			case 5: return startnow5;
			default: return startnow6;
		}
	}
}
