/*
 * Slides this camera right by cameraspeed units each frame while turning it to face the object
 * named "plane", found in Start.
 */
using UnityEngine;

public class startingcamera : MonoBehaviour {
	public Transform lookedAt;
	public float cameraspeed;
	public startingcamera() {
		cameraspeed = .2f;
	}
	public void Start() {
		lookedAt=GameObject.Find("plane").transform;
	}
	
	public void Update () {
		transform.Translate (Vector3.right * cameraspeed);
		transform.LookAt (lookedAt);
	}
}
