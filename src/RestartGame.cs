/*
 * restart plays a sound, reloads the current scene and sets the time scale back to 1.
 */
using System;
using UnityEngine;


[Serializable]
public class RestartGame : MonoBehaviour
{
	public AudioSource sound;

	public virtual void restart()
	{
		sound.Play();
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1f;
	}

	public void Main()
	{
	}
}
