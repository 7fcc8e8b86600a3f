/*
 * Keeps moving the wapi tag among three objects. After a wait of 1 or 2 seconds it tags one object
 * and untags the other two, then starts the wait again.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;


[Serializable]
public class TagChanger : MonoBehaviour
{
	public GameObject one;

	public GameObject two;

	public GameObject three;

	public IEnumerator Start()
	{
		int seconds = UnityEngine.Random.Range(1, 3);
		yield return new WaitForSeconds(seconds);
		staller();
	}

	public void Update()
	{
	}

	public void staller()
	{
		// Range(0, 3) gives 0, 1 or 2, and 0 falls to the last branch, so each object is equally
		// likely.
		int choice = UnityEngine.Random.Range(0, 3);
		if (choice == 1)
		{
			one.tag = "wapi";
			two.tag = "Untagged";
			three.tag = "Untagged";
			StartCoroutine(Start());
		}
		else if (choice == 2)
		{
			one.tag = "Untagged";
			two.tag = "wapi";
			three.tag = "Untagged";
			StartCoroutine(Start());
		}
		else
		{
			one.tag = "Untagged";
			two.tag = "Untagged";
			three.tag = "wapi";
			StartCoroutine(Start());
		}
	}

	public void Main()
	{
	}
}
