/*
 * Start and Update are both empty, so this component does nothing at runtime.
 */
using UnityEngine;

public class spawnerjavascript : MonoBehaviour {
	
	public void Start () {
	
	}
	
	public void Update () {
	
	}
}
