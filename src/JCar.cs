using UnityEngine;

/// <summary>
/// Car model under JControlledCar and the dials: gears, motor torque on the driven wheels,
/// steering of the front wheels (those marked WheelData.front), speed and distance.
/// </summary>
public class JCar : MonoBehaviour
{
	public JWheelType wheelDrive = JWheelType.Back;
	public WheelData[] wheels;
	// One ratio per gear, all positive; gear 0 is reverse, which HandleMotor turns into the
	// opposite torque sign.
	public float[] gearRatios = { 3f, 3f, 2f, 1.5f, 1f };
	public float maxTorque = 50f;
	public float maxSteer = 30f;
	public int CurrentGear = 1;
	public bool MotorRunning = true;
	public float TotalDistance;
	public GameObject checkForActive;
	float weight;
	
	/// <summary>
	/// Speed in km/h from the rigidbody's velocity.
	/// </summary>
	public float CurrentSpeed
	{
		get { return rigidbody.velocity.magnitude * 3.6f; }
	}
	
	/// <summary>
	/// Mean rpm of the driven wheels times the current gear's ratio, as a positive value.
	/// </summary>
	public float MotorRPM
	{
		get
		{
			float sum = 0;
			int count = 0;
			foreach (WheelData wheel in wheels) {
				if (Driven(wheel)) {
					sum += wheel.col.rpm;
					count++;
				}
			}
			return Mathf.Abs(sum / Mathf.Max(count, 1) * gearRatios[CurrentGear]);
		}
	}
	
	/// <summary>
	/// The wheels' mass; setting it sets every wheel collider's mass.
	/// </summary>
	public float wheelWeight
	{
		get { return weight; }
		set
		{
			weight = value;
			foreach (WheelData wheel in wheels)
				wheel.col.mass = value;
		}
	}
	
	public void ShiftUp()
	{
		if (CurrentGear < gearRatios.Length - 1)
			CurrentGear++;
	}
	
	public void ShiftDown()
	{
		if (CurrentGear > 0)
			CurrentGear--;
	}
	
	/// <summary>
	/// Called every frame by JControlledCar. The accel input is negative for the forward pedal
	/// (JControlledCar gives -7 forward, +5 reverse, and its automatic box flips the sign in gear
	/// 0), so the torque is -accel times maxTorque and the gear ratio, negated again in gear 0.
	/// In automatic, the forward pedal sits in gear 0 with +7 and gives positive (forward) torque;
	/// the reverse lever sits in gear 1 or up with +5 and gives negative torque.
	/// </summary>
	public void HandleMotor(float steer, float accel)
	{
		float direction = CurrentGear == 0 ? -1 : 1;
		float torque = MotorRunning ? -accel * maxTorque * gearRatios[CurrentGear] * direction : 0;
		foreach (WheelData wheel in wheels) {
			if (wheel.front)
				wheel.col.steerAngle = steer * maxSteer;
			wheel.col.motorTorque = Driven(wheel) ? torque : 0;
		}
	}
	
	void LateUpdate()
	{
		TotalDistance += CurrentSpeed / 3.6f * Time.deltaTime;
	}
	
	bool Driven(WheelData wheel)
	{
		return wheelDrive == JWheelType.All || wheel.front == (wheelDrive == JWheelType.Front);
	}
}
