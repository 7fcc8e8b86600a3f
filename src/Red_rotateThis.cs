/*
 * Spins the object each frame at per-axis speeds in degrees per second, about its own axes when
 * local is true, else about world axes.
 */
using UnityEngine;
 
public class Red_rotateThis : MonoBehaviour {
	public float rotationSpeedX = 90.0f;
	public float rotationSpeedY = 0.0f;
	public float rotationSpeedZ = 0.0f;
	public bool local = true;
	private Vector3 rotationVector;
 
	public Red_rotateThis()
	{
		rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
	}
 
	public virtual void Update () {
		if(local == true)
		transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
		if(!local)
		transform.Rotate((new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ)) * Time.deltaTime,Space.World);
	}
}
