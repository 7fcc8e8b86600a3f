/*
 * bombFunction spawns a bomb at this object's x and z, at the height of the object named "plane"
 * (found in Start), using this object's rotation.
 */
using UnityEngine;

public class spawnBomb : MonoBehaviour {
	public GameObject bomb;
	public GameObject prey;
	
	public Vector3 position;
		public bool tester;
		
	public void bombFunction(){
					position.z = this.transform.position.z;
			position.x = this.transform.position.x;
		position.y = prey.transform.position.y;
		Instantiate (bomb, position, transform.rotation);
	}
	public void Start () {
	prey = GameObject.Find("plane");
	}
	
	
	
		

}
