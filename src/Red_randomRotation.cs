/*
 * Applies one random rotation at Start, drawing each axis between minus and plus its maximum. Only
 * Y has a nonzero default, 360 degrees, so X and Z stay 0 unless set.
 */
using System;
using UnityEngine;


[Serializable]
public class Red_randomRotation : MonoBehaviour
{
	public float rotationMaxX;

	public float rotationMaxY;

	public float rotationMaxZ;

	public Red_randomRotation()
	{
		rotationMaxY = 360f;
	}

	public void Start()
	{
		float x = UnityEngine.Random.Range(-rotationMaxX, rotationMaxX);
		float y = UnityEngine.Random.Range(-rotationMaxY, rotationMaxY);
		float z = UnityEngine.Random.Range(-rotationMaxZ, rotationMaxZ);
		transform.Rotate(x, y, z);
	}

	public void Main()
	{
	}
}
