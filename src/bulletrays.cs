/*
 * Logs each frame that a forward ray first hits a collider tagged bullettarget, and draws the ray
 * in green.
 */
using UnityEngine;
using UnityEngine.UI;
public class bulletrays : MonoBehaviour {
 
 
 
 
 	public virtual void Start () {
 	
 	}
 	
 	
 	 public virtual void Update () {
 	 	
 	 	RaycastHit hithalf;
 	 	// The direction's length does not limit the cast, so hits beyond the 20-unit drawn line
 	 	// also count.
 	 	if(Physics.Raycast(transform.position,transform.forward*20,out hithalf))
 	 	if(hithalf.collider.tag=="bullettarget")
 	 	{
 	 		Debug.Log("Plane has been hit");
 	 		
 	 	}
 	 	
 	 	
 	 	Debug.DrawRay(transform.position,transform.forward*20,Color.green);
 	 
 	 }
}
