/*
 * Flips switchh on each space-key press and, every frame, sets the switcher object's active state
 * to match switchh.
 */
using UnityEngine;

public class seitchcamera : MonoBehaviour {
	public GameObject switcher;
	

		/// <summary>
		/// Public, so its inspector value decides whether switcher starts shown.
		/// </summary>
		public bool switchh;
	public void Start () {
	
	}
	
	public void Update () {
		if (Input.GetKeyDown("space")) {
			if (switchh == true) {
				switchh = false;
			}
			else {
				switchh = true;
			}
		}
		if (switchh == true) {
			switcher.gameObject.active = true;
		}
		else {
			switcher.gameObject.active = false;
		}
	}
}
