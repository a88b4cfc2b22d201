/*
 * Eases a dial's X rotation toward CurrentGear times factor, closing 20% of the gap each frame.
 */
using UnityEngine;

public class JDisplayGear : MonoBehaviour {
	public JCar car;
	float reading;
	public float factor=-36;
	
	void Start () {	
	}
	void Update () {
		
		reading=0.8f*reading+0.2f*car.CurrentGear*factor;
		transform.localRotation=Quaternion.Euler(reading,0,0);
	}
}
