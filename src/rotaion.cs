/*
 * Turns this object about its local y axis at 20 degrees per second.
 */
using UnityEngine;

public class rotaion : MonoBehaviour {
	

	public void Update () {
		transform.Rotate (0, 20 * Time.deltaTime, 0);
	}
}
