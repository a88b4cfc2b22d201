/*
 * Turns the speed needle by CurrentSpeed times factor and rolls the odometer dials from
 * TotalDistance, lowest digit first.
 */
using UnityEngine;

public class JDisplaySpeed : MonoBehaviour {
	public JCar car;
	public Transform[] dials;
	public float factor=1.2f;
	
	void Start () {	
	}
	void Update () {
		float speed=car.CurrentSpeed;
		transform.localRotation=Quaternion.Euler(0,speed*factor,0);
		
		int distance= (int)car.TotalDistance;
		if(distance<0)
			distance=100000000+distance;
		// The last two digits give a fraction that keeps moving dials only while lower dials show
		// 9; 1950 turns dial 0 to 342 degrees and dial 1 to 54.
		int fract=distance%100;
		distance/=100;		
		for(int i=0;i<dials.Length;i++)
		{
			int digit=distance % 10;
			float reading=(digit+fract*0.01f)*36;
			if(digit < 9)
				fract=0;
			distance/=10;
			
			dials[i].localRotation=Quaternion.Euler(-reading,0,0);		
		}
	}
}
