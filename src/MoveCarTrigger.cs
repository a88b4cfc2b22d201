/*
 * Keeps every listed wpobstacle component disabled from Start until any collider enters this
 * trigger, which then enables all of them.
 */
using UnityEngine;

public class MoveCarTrigger : MonoBehaviour
{

	public wpobstacle[] wpObs;

	void Start ()
	{
		for (int i=0; i<wpObs.Length; i++) 
		{
			wpObs[i].enabled=false;
		}
	}
	void Update ()
	{
	
	}

	void OnTriggerEnter (Collider col){
		for (int i=0; i<wpObs.Length; i++) 
		{
			Debug.Log("Executing" + i);
			wpObs [i].enabled = true;
		}
	}
}
