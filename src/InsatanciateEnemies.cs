using System;
using UnityEngine;
using Object = UnityEngine.Object;


[Serializable]
public class InsatanciateEnemies : MonoBehaviour
{
	public GameObject enemies;

	public virtual void spawn()
	{
		UnityEngine.GameObject gameObject = Instantiate(enemies, transform.position, transform.rotation);
		// Activating the copy lets an inactive template still spawn live enemies.
		gameObject.gameObject.active = true;
	}

	public void Main()
	{
	}
}
