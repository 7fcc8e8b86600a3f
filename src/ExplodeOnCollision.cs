/*
 * At the first contact point of a collision, spawns the explosion prefab with its up axis along
 * the surface normal, then destroys this object.
 */
using UnityEngine;
[System.Serializable]
public class ExplodeOnCollision : MonoBehaviour {
	public Transform explosionPrefab;
	public ExplodeOnCollision() {
	}
	public virtual void OnCollisionEnter ( Collision collision ) {
		ContactPoint contact = collision.contacts[0];
		Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
		Vector3 pos = contact.point;
		Instantiate(explosionPrefab, pos, rot);
		Destroy (gameObject, 0);
	}
	public virtual void Main () {
	}
}
