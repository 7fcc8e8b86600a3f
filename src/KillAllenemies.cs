using System;
using UnityEngine;
using Object = UnityEngine.Object;


[Serializable]
public class KillAllenemies : MonoBehaviour
{
	public void killerEnemy()
	{ Object.Destroy(gameObject, 1); }

	public void Main()
	{
	}
}
