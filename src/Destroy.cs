/*
 * Watches its trigger for objects tagged "Terrain" but takes no action on them.
 */
using UnityEngine;
[System.Serializable]
public class Destroy : MonoBehaviour {
	public Destroy() {
	}
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	public virtual void OnTriggerEnter ( Collider other ) {
		if (other.gameObject.tag == "Terrain")
		{
		}
	}
	public virtual void Main () {
	}
}
