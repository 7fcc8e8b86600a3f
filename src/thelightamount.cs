/*
 * Stores the given value under the "time" preference and saves it; both branches do the same. The
 * value is truncated to an int, e.g. 3.7 becomes 3.
 */
using UnityEngine;

public class thelightamount : MonoBehaviour {
	
	public void thedaytime (float time) {

			if (PlayerPrefs.GetInt("time") == 0) {
			PlayerPrefs.SetInt("time", (int)time);
			PlayerPrefs.Save();
	}
	else {
			
	PlayerPrefs.SetInt("time", (int)time);
	PlayerPrefs.Save();

	}

}
}
