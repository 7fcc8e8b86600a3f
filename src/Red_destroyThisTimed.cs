/*
 * Destroys its object destroyTime seconds after Start. The delay is five seconds unless it is
 * changed on the component.
 */
using System;
using UnityEngine;


[Serializable]
public class Red_destroyThisTimed : MonoBehaviour
{
	public float destroyTime;

	public Red_destroyThisTimed()
	{
		destroyTime = 5f;
	}

	public void Start()
	{ Destroy(gameObject, destroyTime); }

	public void Update()
	{
	}

	public void Main()
	{
	}
}
