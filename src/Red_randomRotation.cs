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
		// Only Y defaults nonzero, so by default objects turn only around the vertical axis.
		rotationMaxY = 360f;
	}

	public void Start()
	{
		float num = UnityEngine.Random.Range(-rotationMaxX, rotationMaxX);
		float num2 = UnityEngine.Random.Range(-rotationMaxY, rotationMaxY);
		float num3 = UnityEngine.Random.Range(-rotationMaxZ, rotationMaxZ);
		transform.Rotate(num, num2, num3);
	}

	public void Main()
	{
	}
}
