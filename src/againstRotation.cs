/*
 * Calls Rotate with zero angles every frame, which leaves the object's orientation unchanged.
 */
using UnityEngine;

public class againstRotation : MonoBehaviour {
    
 	public virtual void Update () {
 	
 	transform.Rotate(0,0,0);
 	
 	}
 	
 
 }
