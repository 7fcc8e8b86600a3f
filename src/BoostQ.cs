/*
 * Each frame, swaps between two pairs of burner effect objects according to the shared static
 * boost flag: burn3 and burn4 while it is truthy, burn1 and burn2 otherwise.
 */
using UnityEngine;
using Boo.Lang.Runtime;
[System.Serializable]
public class BoostQ : MonoBehaviour {
	public GameObject burn1;
	public GameObject burn2;
	public GameObject burn3;
	public GameObject burn4;
	[System.NonSerialized]
	public static System.Object boost;
	public BoostQ() {
	}
	public virtual void Update () {
		if (RuntimeServices.ToBool(boost))
		{
			burn3.active = true;
			burn4.active = true;
			burn1.active = false;
			burn2.active = false;
		}
		else
		{
			burn3.active = false;
			burn4.active = false;
			burn1.active = true;
			burn2.active = true;
		}
	}
	public virtual void Main () {
	}
}
