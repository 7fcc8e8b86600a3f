/*
 * Moves the object sideways by the device's x tilt and turns it about its y axis by the same tilt,
 * both scaled by frame time.
 */
using UnityEngine;
[System.Serializable]
public class ACCELERATION : MonoBehaviour {
	public float speed;
	public ACCELERATION() {
		speed = 10;
	}
	public virtual void  Update () {
		Vector3 direction = Vector3.zero;
		Vector3 direction2 = Vector3.zero;
		direction.x = Input.acceleration.x;
		direction2.y = Input.acceleration.x;
		// With only x set, this caps the sideways tilt at 1.
		if (direction.sqrMagnitude > 1)
		direction.Normalize();
		direction *= Time.deltaTime;
		transform.Translate(direction * speed*10);
		transform.Rotate(direction2*100*Time.deltaTime);
		
		}
	public virtual void Main () {
	}
}
