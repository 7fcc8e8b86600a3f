/*
 * Hides the collective object and restores Time.timeScale to 1 so paused play continues.
 */
using UnityEngine;

public class resumechallange : MonoBehaviour {
	public GameObject collective;
	public void resume (){
		collective.gameObject.active = false;
		Time.timeScale = 1;
	}
}
