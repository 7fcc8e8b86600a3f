/*
 * Fades one music track out and another in. Start lowers the AudioSource volume on the object
 * taken from CheckForNewMusic.Othersound from 0.5 to 0 in 0.1 steps, then starts delayer. delayer
 * raises the volume on the object named "music", but only when that object is this one.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class playermusic : MonoBehaviour {

	public bool audiobegin;

	public GameObject newsound;
	public GameObject Othersound;

	
	public IEnumerator Start () {
		newsound = CheckForNewMusic.Othersound;
		// Six half-second waits make the fade-out take three seconds before delayer begins.
		yield return new WaitForSeconds(.5f);
		newsound.GetComponent<AudioSource>().volume = 0.5f;
		yield return new WaitForSeconds(.5f);

		newsound.GetComponent<AudioSource>().volume = 0.4f;
		yield return new WaitForSeconds(.5f);

		newsound.GetComponent<AudioSource>().volume = 0.3f;
		yield return new WaitForSeconds(.5f);

		newsound.GetComponent<AudioSource>().volume = 0.2f;
		yield return new WaitForSeconds(.5f);

		newsound.GetComponent<AudioSource>().volume = 0.1f;
		yield return new WaitForSeconds(.5f);
		
		newsound.GetComponent<AudioSource>().volume = 0;

		StartCoroutine(delayer());
	}

	public IEnumerator delayer () {
		Othersound = GameObject.Find("music");

		// If the object named "music" is another object, this one destroys itself and skips the
		// fade-in. Only the object that stays sets audiobegin.
		if (Othersound == gameObject) {
			if(audiobegin == false){
				audiobegin = true;
			}
		} else {
			Destroy(gameObject);
			yield break;
		}

		// The fade-in mirrors Start: it goes from 0 to 0.5 in 0.1 steps over five half-second
		// waits, 2.5 seconds in all.
		Othersound.GetComponent<AudioSource>().volume = 0;

		yield return new WaitForSeconds(0.5f);

		Othersound.GetComponent<AudioSource>().volume = 0.1f;
		yield return new WaitForSeconds(.5f);

		Othersound.GetComponent<AudioSource>().volume = 0.2f;
		yield return new WaitForSeconds(.5f);

		Othersound.GetComponent<AudioSource>().volume = 0.3f;
		yield return new WaitForSeconds(.5f);

		Othersound.GetComponent<AudioSource>().volume = 0.4f;
		yield return new WaitForSeconds(.5f);

		Othersound.GetComponent<AudioSource>().volume = 0.5f;
	}
	
}
