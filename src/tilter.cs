using UnityEngine;

public class tilter : MonoBehaviour {
	
	
	
	

public void Update() { //Used for tilt control
  float adjust = Input.GetAxis("Vertical");
  float horiz = Input.GetAxis("Horizontal");

  // Full horizontal input gives a 65 degree roll; full vertical a 50 degree pitch.
  float sidetilt = -horiz * 65;  //Side tilt code, based on horiz
  Vector3 angles = transform.localEulerAngles;
  angles.z = sidetilt;
  transform.localEulerAngles = angles;

  float forwardtilt = -adjust * 50; //Forward tilt code, based on adjust
  angles = transform.localEulerAngles;
  angles.x = forwardtilt;
  transform.localEulerAngles = angles;
             // Device tilt moves the object along x and z each frame.
             transform.Translate(Input.acceleration.z, 0, -Input.acceleration.y);

}
}
