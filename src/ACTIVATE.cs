/*
 * Logs a console message when a collider tagged "bullettarget" enters this object's trigger, and
 * another when it leaves.
 */
using UnityEngine;
[System.Serializable]
public class ACTIVATE : MonoBehaviour {
	public ACTIVATE() {
	}
	public virtual void OnTriggerEnter ( Collider other ) {
		if (other.gameObject.tag == "bullettarget")
		Debug.Log("you are within range");
	}
	public virtual void OnTriggerExit ( Collider other ) {
		if (other.gameObject.tag == "bullettarget")
		{
			Debug.Log("Tumetoka!!");
		}
	}
	public virtual void Main () {
	}
}
