/*
 * Button handlers: each plays a click, loads the "menu" scene or reloads the current one, and
 * resets Time.timeScale to 1.
 */
using UnityEngine;

public class returnmenu : MonoBehaviour {
	public AudioSource sound;
	
	public void menu (){
		sound.Play();
		Application.LoadLevel ("menu");
		Time.timeScale = 1;
	}
	public void restart (){
		sound.Play();
			Application.LoadLevel(Application.loadedLevel);
			Time.timeScale = 1;
	}
}
