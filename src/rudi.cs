/*
 * Hides the loading object at start. GoBack2 shows loading, plays a click and loads the "menu"
 * scene.
 */
using UnityEngine;

public class rudi : MonoBehaviour {
	public AsyncOperation asyncback;
	public AudioSource clicked;
	public GameObject loading;
	public void Start () {
		loading.gameObject.active = false;
	}
	
	public void GoBack2 (){
		loading.gameObject.active = true;
		clicked.Play();
		Application.LoadLevel ("menu");
	}
}
