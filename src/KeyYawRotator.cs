/*
 * KeyYawRotator yaws the object left on A and right on D at speed degrees per second;
 * KeyForwardMover shifts it one local-x unit per frame while Z is held.
 */
using UnityEngine;
[System.Serializable]
public class KeyYawRotator : MonoBehaviour {
	public float speed;
	public KeyYawRotator() {
	}
	public virtual void Update () {
		if (Input.GetKey("a"))
		transform.Rotate(-Vector3.up*speed*Time.deltaTime);
		if (Input.GetKey("d"))
		transform.Rotate(Vector3.up*speed*Time.deltaTime);
	}
	public virtual void Main () {
	}
}
[System.Serializable]
public class KeyForwardMover : MonoBehaviour {
	public KeyForwardMover() {
	}
	public virtual void Update () {
		if (Input.GetKey("z"))
		transform.Translate(1, 0, 0);
	}
	public virtual void Main () {
	}
}
