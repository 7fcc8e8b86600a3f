/*
 * Catches terrain hits that a fast bullet would skip between physics steps by raycasting along the
 * path it moved since the last FixedUpdate.
 */
using UnityEngine;

public class bulletcollidertoofast : MonoBehaviour {
 	
   
    public GameObject[] smoke;
    public LayerMask layerMask;
	public float skinWidth = 0.1f;
	private float minimumExtent;
	private float partialExtent;
	private float sqrMinimumExtent;
	private Vector3 previousPosition;
	private Rigidbody myRigidbody;
 	
 

    
public virtual void Awake () {
	myRigidbody = GetComponent<Rigidbody>();
		previousPosition = myRigidbody.position;
		// Smallest half-size of the collider bounds, such as 0.05 for extents (0.05, 0.2, 0.05).
		// With skinWidth 0.1, partialExtent is 0.045 and the squared threshold is 0.0025.
		minimumExtent = Mathf.Min(Mathf.Min(GetComponent<Collider>().bounds.extents.x, GetComponent<Collider>().bounds.extents.y), GetComponent<Collider>().bounds.extents.z);
		partialExtent = minimumExtent * (1.0f - skinWidth);
		sqrMinimumExtent = minimumExtent * minimumExtent;
    
}
public virtual void FixedUpdate () {
	var movementThisStep = myRigidbody.position - previousPosition;
		var movementSqrMagnitude = movementThisStep.sqrMagnitude;
		
		// Only casts when the step exceeds that half-size: a 0.3 move gives 0.09 > 0.0025 and a
		// ray 0.3 long.
		if (movementSqrMagnitude > sqrMinimumExtent) {
			var movementMagnitude = Mathf.Sqrt(movementSqrMagnitude);
			RaycastHit hitInfo;
			
			// A Terrain hit snaps the bullet back, leaves smoke and removes the bullet; smoke
			// needs at least one entry.
			if (Physics.Raycast (previousPosition, movementThisStep, out hitInfo, movementMagnitude, layerMask.value)) if(hitInfo.collider.tag=="Terrain")
			{
				myRigidbody.position = hitInfo.point - (movementThisStep/movementMagnitude) * partialExtent;
				int randomer=Random.Range(0, smoke.Length);
			    Instantiate(smoke[randomer],transform.position,Quaternion.identity);
				Debug.Log("hit terrain");
			
		  
			    
			
			
			  Destroy(gameObject);
			}
		}
		
		// Stored every step, cast or not, so the next ray starts where this step ended.
		previousPosition = myRigidbody.position;
}
}
