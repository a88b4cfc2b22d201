using UnityEngine;

/// <summary>
/// Crowd at destination 1: once the truck stops there (JControlledCar.dest1move) it walks to the
/// truck once; dest1crowd is true while it walks.
/// </summary>
public class moveto : MonoBehaviour {

	public static bool dest1crowd;
	public float speed = 2;
	public float stopDistance = 3;
	Transform truck;
	bool arrived;

	void Awake () {
		dest1crowd = false;
	}

	void Start () {
		truck = GameObject.FindWithTag("Player").transform;
	}

	void Update () {
		if(!JControlledCar.dest1move || arrived)
			return;
		Vector3 goal = new Vector3(truck.position.x, transform.position.y, truck.position.z);
		transform.position = Vector3.MoveTowards(transform.position, goal, speed * Time.deltaTime);
		arrived = Vector3.Distance(transform.position, goal) <= stopDistance;
		dest1crowd = !arrived;
	}
}
