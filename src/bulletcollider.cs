/*
 * When the bullet enters a trigger tagged bullettarget, spawns the explosion prefab at its
 * position and destroys the bullet.
 */
using UnityEngine;
using UnityEngine.UI;
public class bulletcollider : MonoBehaviour {
    
    
  
    
 	public GameObject explosionPrefab;
 	public Transform myPrefabthepero;
 	
 
    
 public virtual void OnTriggerEnter (Collider col) {
 	
 	if(col.gameObject.tag=="bullettarget")
    {
        Instantiate(explosionPrefab,transform.position,Quaternion.identity);
        Destroy(gameObject);
    }
   
    
    
  
}
}
