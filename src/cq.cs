/*
 * Closes the pause overlay: plays a click, hides the overlay objects and sets Time.timeScale back
 * to 1 so play resumes. The shared menus.menu value decides the set: 1 leaves restart and Inst
 * alone, any other value hides them too.
 */
using UnityEngine;

public class cq : MonoBehaviour {
	public AudioSource sound;
	
	public GameObject resume;
	public GameObject mainmenu;
	public GameObject image;
	public GameObject slider;
	public GameObject Inst;
	public GameObject restart;
	
	public void resumegame (){
		sound.Play();
		if (menus.menu == 1) {
		resume.gameObject.active = false;
		mainmenu.gameObject.active = false;
		image.gameObject.active = false;
		slider.gameObject.active = false;
		}
		else {
		restart.gameObject.active = false;
		resume.gameObject.active = false;
		mainmenu.gameObject.active = false;
		image.gameObject.active = false;
		slider.gameObject.active = false;
		Inst.gameObject.active = false;
		}
		Time.timeScale = 1;
	}
}
