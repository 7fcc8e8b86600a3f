/*
 * Sets Screen.sleepTimeout to -1 at start, which stops the device screen from dimming.
 */
using UnityEngine;

public class screentimeout : MonoBehaviour {
	 
	public void Start () {
		Screen.sleepTimeout = -1;
	}
	
	public void Update () {
	
	}
}
