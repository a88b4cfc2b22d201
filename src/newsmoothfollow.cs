using UnityEngine;

/// <summary>
/// Level camera on the MainCamera: follows the car by JControlledCar.camview and counts the
/// level's time down. Its statics outlive scene loads, so Awake resets them.
/// </summary>
public class newsmoothfollow : MonoBehaviour {

	public static bool showbtns;
	public static bool stopcam;
	public static int roundedRestSeconds;
	public Transform target;
	public float countdownSeconds = 300;
	public float chaseDistance = 8, chaseHeight = 4;
	public float farDistance = 20, farHeight = 10;
	public float damping = 3;
	float playedSeconds;

	void Awake () {
		showbtns = false;
		stopcam = false;
		playedSeconds = 0;
		roundedRestSeconds = Mathf.RoundToInt(countdownSeconds);
	}

	void Start () {
		if(target == null)
			target = GameObject.FindWithTag("Player").transform;
	}

	/// <summary>
	/// Ends the intro: the driving controls show at once.
	/// </summary>
	public static void SkipIt () {
		showbtns = true;
	}

	void Update () {
		playedSeconds += Time.deltaTime;
		roundedRestSeconds = Mathf.RoundToInt(Mathf.Max(0, countdownSeconds - playedSeconds));
	}

	void LateUpdate () {
		if(stopcam || JControlledCar.passcamera)
			return;
		if(JControlledCar.camview == 2)
		{
			transform.position = JControlledCar.drivepos;
			transform.rotation = target.rotation;
			return;
		}
		float distance = JControlledCar.camview == 4 ? farDistance : chaseDistance;
		float height = JControlledCar.camview == 4 ? farHeight : chaseHeight;
		Vector3 wanted = target.position - target.forward * distance + new Vector3(0, height, 0);
		transform.position = Vector3.Lerp(transform.position, wanted, Mathf.Min(1, damping * Time.deltaTime));
		transform.LookAt(target.position);
	}
}
