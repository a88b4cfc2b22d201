/*
 * Pressing R stops the body, zeroes pitch and roll, turns yaw by five times the Horizontal input,
 * wrapped to 0-360, and lifts the body one unit.
 */
using UnityEngine;

public class JFlipBack : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update () {
		if (Input.GetKeyDown("r")) {
			rigidbody.velocity=new Vector3(0,0,0);
			Vector3 euler=transform.localRotation.eulerAngles;
			euler.x=0;
			euler.y=Mathf.Repeat(euler.y+Input.GetAxis("Horizontal")*5,360);
			euler.z=0;
			transform.localRotation=Quaternion.Euler(euler);
			transform.localPosition=transform.localPosition+Vector3.up;
		}		
	}
}
