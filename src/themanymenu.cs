/*
 * Sets the shared menus.menu to 0 on start and logs the new value.
 */
using UnityEngine;

public class themanymenu : MonoBehaviour {
	
	
	public void Start () {
		menus.menu = 0;
		Debug.Log ("" + menus.menu);
	}
}
