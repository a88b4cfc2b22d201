/*
 * Turns a dial about X to show the drive layout, front 0, all wheels 1 and back 2, times factor,
 * easing 20% per frame.
 */
using UnityEngine;

public class JDisplayDrive : MonoBehaviour {
	public JCar car;
	float reading;
	public float factor=51;
	
	void Start () {	
	}
	void Update () {
		int drive;
		switch (car.wheelDrive) {
			case JWheelType.Front:
				drive=0;
			break;
			case JWheelType.Back:
				drive=2;
			break;
			default:
				drive=1;
			break;
		}
		
		reading=0.8f*reading+0.2f*drive*factor;
		transform.localRotation=Quaternion.Euler(reading,0,0);
	}
}
