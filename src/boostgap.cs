/*
 * A trigger zone that sets speed to 400 for 5 seconds when something tagged bullettarget passes
 * through. It widens the camera field of view by 40 degrees, then narrows it back.
 */
using UnityEngine;
using System.Collections;

public class boostgap : MonoBehaviour {
 	public static int boostnumber;
	public object currentspeed;
	public Camera somehow;
	public bool counter = true;
 	
 	public virtual void OnTriggerEnter(Collider other)
 	{
 		if(other.gameObject.tag=="bullettarget" && counter==true)
 		{StartCoroutine(callertwo()); counter=false;}
 	}
 	
public virtual void Start () {
	boostnumber=1;
	currentspeed=ConstantSpeed.speed;
	
}
public virtual IEnumerator callertwo()
{
	int reg=0;
	for(reg=0;reg<40;reg++)
	{
		somehow.fieldOfView=somehow.fieldOfView+1; 
		yield return new WaitForSeconds(.01f);
	}
	boostnumber--;
	ConstantSpeed.speed=400f;
	BoostQ.boost=true;
	yield return new WaitForSeconds(5f);
	ConstantSpeed.speed=(float)currentspeed;
	BoostQ.boost=false;
	
	for(reg=40;reg>0;reg--)
	{
		somehow.fieldOfView=somehow.fieldOfView-1;
		yield return new WaitForSeconds(.01f);
		// counter becomes true after the first narrowing step, so the zone can fire again while
		// the view is still narrowing.
		counter=true;
	}
}
}
