/*
 * Grants a per-aircraft number of speed boosts. Each boost widens the camera field of view, gives
 * a short burst of speed 400 flagged through BoostQ.boost, and narrows the view back. Start picks
 * the count from keepDataForNextscene.passer and shows it; Caller starts a boost only while the
 * count is positive.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class boosterActivator : MonoBehaviour {
	
	public static int boostnumber;
	public object currentspeed;
	public GameObject myButton;
	public Camera somehow;
    public Text boostcount;
    public AudioSource clicked;
    
/// <summary>
/// object.Equals compares the strings by value. An aircraft not listed leaves boostnumber and the
/// label unchanged, and because the field is static it keeps any earlier count.
/// </summary>
public virtual void Start () {

    //For Fighter
    if(object.Equals(keepDataForNextscene.passer, "f15"))
    {
       boostnumber=2;
        boostcount.text=string.Empty+boostnumber;
    }
    else if(object.Equals(keepDataForNextscene.passer, "f16"))
    {
        boostnumber=2;
         boostcount.text=string.Empty+boostnumber;
    }
    else if(object.Equals(keepDataForNextscene.passer, "blackhawk"))
    {
        boostnumber=3;
        boostcount.text=string.Empty+boostnumber;
    }
     else if(object.Equals(keepDataForNextscene.passer, "osp"))
    {
        boostnumber=3;
        boostcount.text=string.Empty+boostnumber;
    }
     else if(object.Equals(keepDataForNextscene.passer, "killer"))
    {
        boostnumber=5;
        boostcount.text=string.Empty+boostnumber;
    }
    
    
    
	// Captured here, so callertwo restores this speed after the boost.
	currentspeed=ConstantSpeed.speed;
	
}
public virtual void Caller()
{
	if(boostnumber >0)
	StartCoroutine(callertwo());
}
public virtual IEnumerator callertwo()
{
    clicked.Play();
	myButton.SetActive(false);
	int reg=0;
	for(reg=0;reg<40;reg++)
	{
		somehow.fieldOfView=somehow.fieldOfView+1;
		yield return new WaitForSeconds(.01f);
	}
	// Decremented only after the 40-step widening, so the count and label drop at least 0.4
	// seconds after the press.
	boostnumber--;
	boostcount.text =string.Empty+ boostnumber;
	ConstantSpeed.speed=400f;
	BoostQ.boost=true;
	// The boost lasts 3 seconds, then speed returns to the value captured at Start.
	yield return new WaitForSeconds(3f);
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
