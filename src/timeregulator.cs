/*
 * On start, sets the level slider to 4 and writes 4 to the "time" preference, saving it; both
 * branches write the same value.
 */
using UnityEngine;

public class timeregulator : MonoBehaviour {

		public UnityEngine.UI.Slider level;
	public void Start () {
		level.value = 4;
		var time = 4;
		if (PlayerPrefs.GetInt("time") == 0) {
			PlayerPrefs.SetInt("time", time);
			PlayerPrefs.Save();
	}
	else {
			
	PlayerPrefs.SetInt("time", time);
	PlayerPrefs.Save();

	}
	}
	
	
	
}
