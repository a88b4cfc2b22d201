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
		
		// A negative distance wraps into 8 digits. The last two digits become a fraction that
		// turns the lowest wheel smoothly.
		int temp= (int)car.TotalDistance;
		if(temp<0)
			temp=100000000+temp;
		int fract=temp%100;
		temp/=100;		
		for(int i=0;i<dials.Length;i++)
		{
			int temp2=temp % 10;
			float reading=(temp2+fract*0.01f)*36;
			// A higher wheel rolls with the fraction only while every wheel below it shows 9, like
			// an odometer, e.g. 1995 leaves the tens wheel at 9.95 steps.
			if(temp2 < 9)
				fract=0;
			temp/=10;
			
			dials[i].localRotation=Quaternion.Euler(-reading,0,0);		
		}
	}
}
