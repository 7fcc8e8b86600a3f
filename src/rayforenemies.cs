/*
 * Each frame casts a ray forward from this object. While it hits a collider tagged "bullettarget",
 * it spawns smoke at the hit point, parents it to the object named "plane" and removes it after
 * 0.09 s.
 */
using UnityEngine;

public class rayforenemies : MonoBehaviour {
	public RaycastHit hit;
public GameObject smoke;
public GameObject lifebar;
	public void Start () {
	}
	
	
	public GameObject target;
public int lifer;
	public void Update () {
		target = GameObject.Find("plane");
		if (Physics.Raycast(transform.position, transform.forward*30, out hit)) {
       		Debug.DrawRay(transform.position, transform.forward*30, Color.magenta);
			if (hit.collider.tag == "bullettarget") {
	            var clones2 = Instantiate (smoke, hit.point, Quaternion.identity)as GameObject;
				clones2.transform.parent = target.transform;
				Destroy(clones2,.09f);
				// lifer counts hit frames from 0, so "killer" goes to lifebar on the 51st frame,
				// then counting restarts.
				if (lifer ==50) {
					lifebar.SendMessage("killer");
					lifer = 0;
				}
				else {
					lifer++;
				}
		      }
			}
	}
}
