/*
 * Every frame, spawns a bullet at the muzzle and sends it along the muzzle's forward axis at 80
 * units per second.
 */
using UnityEngine;
using UnityEngine.UI;
public class acrivateBullets : MonoBehaviour {
	public Rigidbody bullet;
	public float speed=10f;
	
	public Transform muzzlePoint;
	
	
 
	
	public virtual void Update () {
			Rigidbody instantiatedProjectile = Instantiate(bullet,muzzlePoint.position,muzzlePoint.rotation); 
			instantiatedProjectile.velocity= muzzlePoint.forward* 80;
}
}
