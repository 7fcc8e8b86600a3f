/*
 * killerEnemy destroys this object one second after the call.
 */
using System;
using UnityEngine;


[Serializable]
public class KillAllenemies : MonoBehaviour
{
	public void killerEnemy()
	{ Destroy(gameObject, 1); }

	public void Main()
	{
	}
}
