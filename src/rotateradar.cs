/*
 * Turns this object 3 degrees about z each frame, so its speed follows the frame rate.
 */
using UnityEngine;

public class rotateradar : MonoBehaviour {
	
	public void Start () {
	
	}
	
	public void Update () {
		transform.Rotate(0, 0, 3);
	}
}
