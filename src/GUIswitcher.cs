/*
 * Shows the plusfive object while the shared static flag visible is true and clears the flag after
 * half a second. Update starts another timer each frame until the flag clears.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;


[Serializable]
public class GUIswitcher : MonoBehaviour
{
	[NonSerialized]
	public static bool visible;

	public GameObject plusfive;

	public void Update()
	{
		if (visible)
		{
			plusfive.gameObject.active = true;
			StartCoroutine(changer());
		}
		else
		{
			plusfive.gameObject.active = false;
			StopAllCoroutines();
		}
	}

	public IEnumerator changer()
	{
		yield return new WaitForSeconds(0.5f);
		visible = false;
	}

	public void Main()
	{
	}
}
