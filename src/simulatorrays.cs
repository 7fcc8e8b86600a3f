/*
 * Each frame moves this object 1 unit along its local x axis. It then casts six rays of up to 100
 * units each: up and down, forward and back, right and left. A debug line is drawn for each ray
 * that hits, colour-coded by axis.
 */
using UnityEngine;

public class simulatorrays : MonoBehaviour {
	
	public void Start () {
	
	}
	
	public void Update () {
		// There is no deltaTime here, so the speed follows the frame rate: 60 units per second at
		// 60 fps.
		transform.Translate (1, 0, 0);
		RaycastHit hit = new RaycastHit();      

	 if (Physics.Raycast (transform.position, transform.up*2, out hit, 100.0f)) {
       // The drawn line is 2 units long, though the hit may be up to 100 units away.
       Debug.DrawRay(transform.position, transform.up*2, Color.green);
	   // The "Terrain" tag checks have empty bodies, so a hit only produces the debug line.
	   if (hit.collider.tag=="Terrain") {
	   }
	}
	 // Negating transform.up aims the ray opposite the object's up direction.
	 if (Physics.Raycast (transform.position, -transform.up*2, out hit, 100.0f)) {
       Debug.DrawRay(transform.position, -transform.up*2, Color.green);
	   if (hit.collider.tag=="Terrain") {
		   
	   }
	}
				if (Physics.Raycast (transform.position, transform.forward*2, out hit, 100.0f)) {
       Debug.DrawRay(transform.position, transform.forward*2, Color.magenta);
	   if (hit.collider.tag=="Terrain") {
	   }
	}
	 if (Physics.Raycast (transform.position, -transform.forward*2, out hit, 100.0f)) {
       Debug.DrawRay(transform.position, -transform.forward*2, Color.magenta);
	   if (hit.collider.tag=="Terrain") {
		   
	   }
			}
				if (Physics.Raycast (transform.position, transform.right*2, out hit, 100.0f)) {
       Debug.DrawRay(transform.position, transform.right*2, Color.cyan);
	   if (hit.collider.tag=="Terrain") {
	   }
	}
	 if (Physics.Raycast (transform.position, -transform.right*2, out hit, 100.0f)) {
       Debug.DrawRay(transform.position, -transform.right*2, Color.cyan);
	   if (hit.collider.tag=="Terrain") {
		   
	   }
	}
	}
}
