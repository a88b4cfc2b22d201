/*
 * Lets two bombs found by name fall when JControlledCar raises its static flags. On this object's
 * first collision it spawns the explosion prefab and hides each bomb whose flag is not set at that
 * moment. The exploded field limits the explosion to one.
 */
using UnityEngine;
using System.Collections;

public class bombeffect : MonoBehaviour 
{

	GameObject bomb;
	GameObject bomb2;
	GameObject bomb3;
	public GameObject explosion;
	bool exploded;
	void Start () 
	{
		exploded = false;
		bomb = GameObject.Find("bomb");
		bomb2 = GameObject.Find("staticbomb");
		bomb3 = GameObject.Find("bomb3");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		// The flags are static and shared with JControlledCar. Clearing each one here turns it
		// into a one-shot request that enables gravity once. It also means the checks in
		// OnCollisionEnter usually see both flags false.
		if(JControlledCar.bombfollow)
		{
			bomb.rigidbody.useGravity = true;
			JControlledCar.bombfollow = false;
		}

		if(JControlledCar.bombfollow2)
		{
			bomb3.rigidbody.useGravity = true;
			JControlledCar.bombfollow2 = false;
		}

				
	}

	void OnCollisionEnter(Collision col)
	{
		if(!exploded)
		{
		Instantiate(explosion,transform.position,Quaternion.identity);
		// StartCoroutine runs wait up to its yield at once, setting exploded, so only the first
		// collision spawns an explosion.
		StartCoroutine(wait(4.0f));
				
		if(!JControlledCar.bombfollow)
		{
			print("bomb effect111111");
			bomb.rigidbody.useGravity = false;
			iTween.FadeTo(bomb.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.500,"easetype","easeOutExpo"));
			bomb.gameObject.SetActive(false);
			print("bomb effect2222222");
		}
		if(!JControlledCar.bombfollow2)
		{
			print(" bombbbbbbbbbb");
			bomb3.rigidbody.useGravity = false;
			iTween.FadeTo(bomb3.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.500,"easetype","easeOutExpo"));
			bomb3.gameObject.SetActive(false);
		}
            	
		}

	}

	/// <summary>
	/// The exploded flag is set before the first yield. The four-second wait is not followed by any
	/// further code.
	/// </summary>
	private IEnumerator wait(float sec)
	  {
	  	print("bomb effect");
	  	exploded = true;
		yield return new WaitForSeconds(sec);
	  }
		
		

	void OnCollisionExit(Collision colex)
	{
		if(colex.gameObject.name != "colliders")
		{
			if(colex.gameObject.name == "road")
			{
			}
		}
	}
}
