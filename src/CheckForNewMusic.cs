using UnityEngine;
using System.Collections;
[System.Serializable]
public class CheckForNewMusic : MonoBehaviour {
	public bool audiobegin;
	[System.NonSerialized]
	public static GameObject Othersound;
	public CheckForNewMusic() {
	}
	public virtual IEnumerator Start () {
		// Waits half a second, then keeps this object only if it is the one named "bradii".
		yield return new WaitForSeconds(0.5f);
		Othersound = GameObject.Find("bradii");
		// Volume is set on whichever object Find returns, before the keep-or-destroy check.
		Othersound.GetComponent<AudioSource>().volume=0.5f;
		if (Othersound == gameObject)
		{
			if (!audiobegin)
			{
				DontDestroyOnLoad(this); //if there is no other game object it should stay
				audiobegin = true;
			}
		}
		else
		{
			Destroy(gameObject); //if there is it should, destroy this0
		}
	}
	public virtual void Main () {
	}
}
