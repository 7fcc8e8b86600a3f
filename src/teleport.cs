/*
 * Moves any collider that enters this trigger to targetPosition.
 */
using UnityEngine;

public class teleport : MonoBehaviour {
	
	
	
public void OnTriggerEnter(Collider other) {
  other.transform.position = targetPosition;
}
public Vector3 targetPosition;
}
