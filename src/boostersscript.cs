/*
 * Destroys this object one second after something tagged bullettarget enters its trigger.
 */
using UnityEngine;

public class boostersscript : MonoBehaviour {
    
	
 
	
public virtual void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="bullettarget")
		{
			Debug.Log("just been collected by the plane");
			Destroy(gameObject,1);	
		}
}
}
