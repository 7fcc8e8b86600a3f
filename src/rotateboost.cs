/*
 * Turns this object 1 degree about y each frame, so its speed follows the frame rate.
 */
using UnityEngine;

public class rotateboost : MonoBehaviour {
	
	
	public void Start () {
	
	}
	
	public void Update () {
		transform.Rotate(0, 1, 0);
	}
}
