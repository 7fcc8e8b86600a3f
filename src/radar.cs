/*
 * Each frame casts a ray of up to 100 units forward from this object. When it hits a collider
 * tagged "enemy2", it turns on four named explosion children of the hit object and records it in
 * objects. If the static killer flag was set, it first spawns smoke here and destroys the object
 * named "enemy 1".
 */
using UnityEngine;

public class radar : MonoBehaviour {
	public GameObject objects;
public GameObject Toa;
	public static bool killer = false;
public GameObject smoke;
	public void Update() {
		
   RaycastHit hit = new RaycastHit();      
   if (Physics.Raycast (transform.position, transform.forward *5, out hit, 100.0f)) {
   if (hit.collider.tag=="enemy2") {
	   if (killer == true) {
   Instantiate (smoke, transform.position, Quaternion.identity);	 
		   Destroy (GameObject.Find ("enemy 1"));
		   objects = Toa;
	   }
   // Cleared on every enemy2 hit, so one setting of the flag causes at most one destruction.
   killer = false;
   hit.transform.Find("Explosion04a2").gameObject.active = true;
   hit.transform.Find("Explosion04a3").gameObject.active = true;
   hit.transform.Find("Explosion04a4").gameObject.active = true;
   hit.transform.Find("Explosion04a5").gameObject.active = true;
   objects = hit.transform.gameObject;
   }
   Debug.DrawRay(transform.position, transform.forward*5, Color.green);
	}
	}
	
	
}
