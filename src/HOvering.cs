/*
 * Component whose Start, Update and Main callbacks are all empty; it does nothing.
 */
using System;
using UnityEngine;


[Serializable]
public class HOvering : MonoBehaviour
{
	public void Start()
	{
	}

	public void Update()
	{
	}

	public void Main()
	{
	}
}
