using UnityEngine;
using System.Collections;

/// <summary>
/// Shows plusfive while the static visible flag is true and hides it otherwise. Each frame the flag
/// is true, it starts a coroutine that clears the flag after half a second. When the flag is false,
/// all these coroutines are stopped.
/// </summary>
public class timeadder : MonoBehaviour {
	
	public static bool visible = false;
	
	public GameObject plusfive;
	public void Update () {
		if (visible == true) {
			plusfive.gameObject.active = true;
			StartCoroutine(changer());
		}
		else {
			plusfive.gameObject.active = false;
			StopAllCoroutines();
		}
	}
	 public IEnumerator changer() {
		
		


		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the flag is not cleared.
		yield return new WaitForSeconds(.5f);
		visible = false;
	} 
}
