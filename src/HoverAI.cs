/*
 * Turns the object toward a target every frame. Start picks the target scene object once,
 * according to the object's tag.
 */
using System;
using UnityEngine;


[Serializable]
public class HoverAI : MonoBehaviour
{
	private Transform target;

	public void Start()
	{
		if (gameObject.tag == "frontenemies")
		{ target = GameObject.Find("plane").transform; }
		else if (gameObject.tag == "enemy")
		{ target = GameObject.Find("Cube 3").transform; }
		else
		{ target = GameObject.Find("Cube 2").transform; }
	}

	public void Update()
	{ transform.LookAt(target); }

	public void Main()
	{
	}
}
