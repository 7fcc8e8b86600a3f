/*
 * When a collider tagged "bullettarget" enters this trigger, this object picks a random spawn
 * point and increments boosterActivator.boostnumber. It then creates a booster at the chosen
 * point's position and rotation, and destroys itself.
 */
using UnityEngine;

public class speedboost : MonoBehaviour {
	public GameObject[] spawnpoints;
	public static int activepoint = 0;
	public GameObject booster;
	public object random;
	
	 public int regulator = 0;
	public void Start () {
		 regulator = 0;
	}
 
	public void OnTriggerEnter (Collider col){
	
		if (col.gameObject.tag == "bullettarget") {
			// The integer Random.Range excludes its upper bound, so the index is from 0 to
			// Length-1; it is stored boxed and cast back in produce.
			random = Random.Range(0, spawnpoints.Length);
			produce();
			Destroy (this.gameObject);
			
			
		}
		 
	}
	 

	public void produce (){
	// regulator lets each instance spawn at most one booster.
	if (regulator==0) {
		 var i = boosterActivator.boostnumber;
		 i++;
		 Debug.Log("Boost is at" + boosterActivator.boostnumber);
		  boosterActivator.boostnumber = i;
	 Instantiate (booster, spawnpoints[(int)random].transform.position, spawnpoints[(int)random].transform.rotation);
		 
     regulator++;
	}
}
}
