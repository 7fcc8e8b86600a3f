/*
 * Freezes game time by setting Time.timeScale to 0 when this object starts.
 */
using UnityEngine;

public class showreward : MonoBehaviour {
	
	public void Start () {
		Time.timeScale = 0;
	}
}
