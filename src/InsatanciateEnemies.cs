/*
 * spawn clones the enemies object at this object's position and rotation, then activates the
 * clone.
 */
using System;
using UnityEngine;


[Serializable]
public class InsatanciateEnemies : MonoBehaviour
{
	public GameObject enemies;

	public virtual void spawn()
	{
		GameObject enemy = Instantiate(enemies, transform.position, transform.rotation);
		enemy.gameObject.active = true;
	}

	public void Main()
	{
	}
}
