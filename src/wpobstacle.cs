using UnityEngine;

/// <summary>
/// A crossing obstacle: cycles through its points while enabled (MoveCarTrigger enables it).
/// </summary>
public class wpobstacle : MonoBehaviour {

	public Transform[] points;
	public float speed = 3;
	int current;

	void Update () {
		Vector3 goal = points[current].position;
		transform.position = Vector3.MoveTowards(transform.position, goal, speed * Time.deltaTime);
		if(Vector3.Distance(transform.position, goal) < 0.01f)
			current = (current + 1) % points.Length;
	}
}
