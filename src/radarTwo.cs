/*
 * Each frame casts a ray of up to 1000 units forward from this object. On a collider tagged
 * "enemy" it turns on four explosion objects under the hit object's "default" child. If the static
 * killer flag was set, it first spawns smoke and destroys the object named "enemy".
 */
using UnityEngine;

public class radarTwo : MonoBehaviour {
	public static bool killer = false;
public GameObject smoke;
	public void Update() {
		
		
		RaycastHit hit = new RaycastHit();      
		
   if (Physics.Raycast (transform.position, transform.forward *5, out hit, 1000.0f)) {
   if (hit.collider.tag=="enemy") {
   	if (killer == true) {
   	Instantiate (smoke, transform.position, Quaternion.identity);
       Destroy (GameObject.Find ("enemy"));
   	}
   // Reset on every enemy hit, so a set flag destroys at most once.
   killer = false;
   hit.transform.Find("default").Find("Explosion04a6").gameObject.active = true;
   hit.transform.Find("default").Find("Explosion04a7").gameObject.active = true;
   hit.transform.Find("default").Find("Explosion04a8").gameObject.active = true;
   hit.transform.Find("default").Find("Explosion04a9").gameObject.active = true;

   }
   Debug.DrawRay(transform.position, transform.forward*5, Color.green);
	}
	}
	
}
