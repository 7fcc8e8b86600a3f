/*
 * Spins this object about its local z axis at 150 degrees per second.
 */
using UnityEngine;

public class radarrotation : MonoBehaviour {
	
	public void Update () {
	
		transform.Rotate (0, 0, 150 * Time.deltaTime);
	}
}
