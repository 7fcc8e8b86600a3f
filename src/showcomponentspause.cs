/*
 * Hides the pause-menu objects one second after the scene starts; bringthem plays the pause sound
 * and shows them again. Both use menus.menu to pick the set.
 */
using UnityEngine;
using System.Collections;

public class showcomponentspause : MonoBehaviour {
	public AudioSource pausedSound;

		public GameObject resume;
	public GameObject mainmenu;
	public GameObject image;
	public GameObject slider;
	public GameObject map;
	public GameObject cha;
	public GameObject instructions;
	public GameObject restart;
	
	
	
	/// <summary>
	/// Start returns IEnumerator, so Unity runs it as a coroutine and the hiding waits one (scaled)
	/// second.
	/// </summary>
	public IEnumerator Start () {
		yield return new WaitForSeconds(1);
		
		// For menu 1, map and cha join the shared objects; for any other value, restart and
		// instructions do. resume, mainmenu, image and slider are in both sets.
		if (menus.menu == 1) {
		map.gameObject.active = false;
		resume.gameObject.active = false;
		mainmenu.gameObject.active = false;
		image.gameObject.active = false;
		slider.gameObject.active = false;
		cha.gameObject.active = false;
		}
		else {
		restart.gameObject.active = false;
		resume.gameObject.active = false;
		mainmenu.gameObject.active = false;
		image.gameObject.active = false;
		slider.gameObject.active = false;
		instructions.gameObject.active = false;
		}
		
	}
	/// <summary>
	/// Shows the same set Start hid for the current menus.menu value; it does not change
	/// Time.timeScale.
	/// </summary>
	public void bringthem () {		
		
			
			pausedSound.Play();
		
		if (menus.menu == 1) {
		map.gameObject.active = true;
		resume.gameObject.active = true;
		mainmenu.gameObject.active = true;
		image.gameObject.active = true;
		slider.gameObject.active = true;
		cha.gameObject.active = true;
		}
		else {
		restart.gameObject.active = true;
		resume.gameObject.active = true;
		mainmenu.gameObject.active = true;
		image.gameObject.active = true;
		slider.gameObject.active = true;
		instructions.gameObject.active = true;
		}
	}
}
