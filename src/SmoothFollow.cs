/*
 * Camera helpers that run in LateUpdate, after Update has moved their targets. SmoothFollow eases
 * its heading toward the target's yaw and its height toward target height plus height, then sits
 * distance units behind the target along that heading and looks at it. SmoothLookAt turns toward
 * its target, damped by Slerp or at once, and freezes its rigidbody's rotation.
 */
using UnityEngine;
using Boo.Lang.Runtime;
[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;
	public SmoothFollow() {
		distance = 10f;
		height = 5f;
		heightDamping = 2;
		rotationDamping = 3;
	}
	public virtual void LateUpdate () {
		// Early out if we don't have a target
		if (!target)
		return;
		float wantedRotationAngle = target.eulerAngles.y ;
		
		
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Each frame closes rotationDamping*deltaTime of the gap, 5% at 3 and 60 fps; LerpAngle
		// takes the short way across 360.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping*Time.deltaTime);
		
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping*Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0,currentRotationAngle,0);
		
		// Only yaw is followed, so the target's pitch and roll never move the camera.
		transform.position = target.position;
		transform.position -= currentRotation*Vector3.forward*distance;
		
		
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
		
		
	}
	public virtual void Main () {
	}
}
[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour {
	public Transform target;
	public float damping;
	public bool smooth;
	public SmoothLookAt() {
		damping = 6.0f;
		smooth = true;
	}
	public virtual void LateUpdate () {
		if  (target)
		if (smooth)
		{
			// Look at and dampen the rotation
			Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		}
		else
		{
			// Just lookat
			transform.LookAt(target);
		}
		
	}
	public virtual void Start () {
		// Make the rigid body not change rotation
		if  (GetComponent<Rigidbody>())
		GetComponent<Rigidbody>().freezeRotation = true;
	}
	public virtual void Main () {
	}
}
