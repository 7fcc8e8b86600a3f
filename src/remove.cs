/*
 * Holds a smoke reference; Start and Update are empty and do nothing.
 */
using UnityEngine;

public class remove : MonoBehaviour {
public GameObject smoke;
	public void Start () {
	
	}
	
	public void Update () {
	}
}
