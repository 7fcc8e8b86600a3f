/*
 * Three input-driven controllers: FlightControls sets bank and pitch straight from the horizontal
 * and vertical axes and nudges the object by device tilt, HorizontalRotator spins it about x by
 * the horizontal axis, and WheelSteering turns a part about y by the horizontal axis and pushes a
 * rigidbody forward while Right Alt is held.
 */
using UnityEngine;
[System.Serializable]
public class FlightControls : MonoBehaviour {
	public FlightControls() {
	}
	public virtual void Update () {
		float v = Input.GetAxis("Vertical");
		float h = Input.GetAxis("Horizontal");
		// Angles are set, not added: full right input (h = 1) gives a -65 degree bank, and
		// releasing returns it to 0.
		float rot = -h * 65;
		Vector3 angles = transform.localEulerAngles;
		angles.z = rot;
		transform.localEulerAngles = angles;
		float x = -v * 50;
		angles = transform.localEulerAngles;
		angles.x = x;
		transform.localEulerAngles = angles;
		 transform.Translate(Input.acceleration.z, 0, -Input.acceleration.y);
		
	}
	public virtual void Main () {
	}
}
[System.Serializable]
public class HorizontalRotator : MonoBehaviour {
	public float speed;
	public float rotateSpeed;
	public HorizontalRotator() {
		speed = 1;
		rotateSpeed = 3;
	}
	public virtual void Update () {
		CharacterController controller = GetComponent<CharacterController>();
		transform.Rotate(Input.GetAxis("Horizontal") * rotateSpeed,0,0);
	}
	public virtual void Main () {
	}
}
[System.Serializable]
public class WheelSteering : MonoBehaviour {
	public int Turn;
	public Transform Wheel;
	public Rigidbody plane;
	public WheelSteering() {
	}
	public virtual void Update () {
		    float turn = Input.GetAxis("Horizontal");
		    float t = turn * Turn;
		        Vector3 angles = transform.localEulerAngles;
		        angles.y = t;
		        transform.localEulerAngles = angles;
		         if (Input.GetKey(KeyCode.RightAlt))
		         { 
		         plane.GetComponent<Rigidbody>().AddRelativeForce(0,0,2);
		         }
		         
	}
	public virtual void Main () {
	}
}
