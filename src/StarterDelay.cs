/*
 * Runs a ten-second start countdown. The plane's ConstantSpeed and turner components stay disabled
 * while a sound repeats and the timer text counts down. Afterwards both are enabled, the timer is
 * hidden and the end sound plays.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;


[Serializable]
public class StarterDelay : MonoBehaviour
{
	public AudioSource startsound;

	public GameObject plane;

	public UnityEngine.UI.Text timer;

	public float myTimer;

	public object ConstantSpeedEnabled;

	public object TurnerEnabled;

	public int CountdownStage;

	public AudioSource endsounds;

	public StarterDelay()
	{
		myTimer = 10f;
	}

	public IEnumerator Start()
	{
		// The sound plays at 0.6, 1.6 and so on up to 9.6 seconds, ten times in all, before
		// CancelInvoke stops it.
		InvokeRepeating("player", 0.6f, 1f);
		plane = GameObject.Find("plane");
		timer.gameObject.active = true;
		// The assignment's bool result is stored boxed in the object field.
		ConstantSpeedEnabled = plane.GetComponent<ConstantSpeed>().enabled = false;
		TurnerEnabled = plane.GetComponent<turner>().enabled = false;
		yield return new WaitForSeconds(10);
		timer.gameObject.active = false;
		CancelInvoke("player");
		ConstantSpeedEnabled = plane.GetComponent<ConstantSpeed>().enabled = true;
		TurnerEnabled = plane.GetComponent<turner>().enabled = true;
		CountdownStage = 8;
		endsounds.Play();
	}

	public void Update()
	{
		// CountdownStage stays 0 until Start sets it to 8, so the text updates only during the
		// countdown.
		if (CountdownStage == 0)
		{
			myTimer -= Time.deltaTime;
			timer.text = string.Empty + myTimer.ToString("F0");
		}
	}

	public void player()
	{ startsound.Play(); }

	public void Main()
	{
	}
}
