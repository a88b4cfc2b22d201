using UnityEngine;

/// <summary>
/// A vehicle that flies its route point by point and lands at the last one.
/// </summary>
public class waypoints : MonoBehaviour {

	public static bool islanded;
	public Transform[] points;
	public float speed = 10;
	int current;

	void Awake () {
		islanded = false;
	}

	void Update () {
		if(current >= points.Length)
			return;
		Vector3 goal = points[current].position;
		transform.position = Vector3.MoveTowards(transform.position, goal, speed * Time.deltaTime);
		if(Vector3.Distance(transform.position, goal) < 0.01f)
		{
			current++;
			islanded = current == points.Length;
		}
	}
}
