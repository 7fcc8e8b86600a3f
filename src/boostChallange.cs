/*
 * Gives one boost from a button. The button hides, the field of view widens by 40 degrees in
 * steps, and speed is 400 for 20 seconds. Then both return and the button reappears.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class boostChallange : MonoBehaviour {
	
	public static int boostnumber;
	public object currentspeed;
	public GameObject myButton;
	public Camera somehow;
    
	
public virtual void Start () {
	// Static, so every instance shares one count and each Start resets it to 1.
	boostnumber=1;
	currentspeed=ConstantSpeed.speed;
	
}
public virtual void Caller()
{
	if(boostnumber >0)
	StartCoroutine(callertwo());
}
public virtual IEnumerator callertwo()
{
	myButton.SetActive(false);
	int reg=0;
	for(reg=0;reg<40;reg++)
	{
		somehow.fieldOfView=somehow.fieldOfView+1;
		yield return new WaitForSeconds(.01f);
	}
	boostnumber--;
	ConstantSpeed.speed=400f;
	BoostQ.boost=true;
	yield return new WaitForSeconds(20f);
	ConstantSpeed.speed=(float)currentspeed;
	BoostQ.boost=false;
	
	for(reg=40;reg>0;reg--)
	{
		somehow.fieldOfView=somehow.fieldOfView-1;
		yield return new WaitForSeconds(.01f);
	}
	myButton.SetActive(true);
}
}
