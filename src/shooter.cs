/*
 * Chases the object tagged "bullettwotarget", which is looked up once in Awake. When that object
 * is within Distance units, this one turns smoothly toward it and moves toward it at Speed units
 * per second.
 */
using UnityEngine;
 
public class shooter : MonoBehaviour {
 
 
	private Transform Player;
	public float Speed = 1;
	public float Distance = 15;
	public float Smooth = 2;
	
public void Awake() {
		Player = GameObject.FindGameObjectWithTag("bullettwotarget").transform;
}
 
	public void Update () {
 
		if(Vector3.Distance(Player.position , transform.position  ) <= Distance){
			// The slerp factor deltaTime*Smooth eases the turn; with Smooth 2 at 60 fps, each
			// frame closes about 3% of the remaining angle.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Player.position - transform.position), Time.deltaTime * Smooth);
 
			transform.position = Vector3.MoveTowards(transform.position, Player.position, Speed * Time.deltaTime);
		}
	}
}
