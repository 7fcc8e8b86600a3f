using UnityEngine;

public class appearanddissaper : MonoBehaviour {
 public bool state;
 public GameObject @object;
 
public virtual void Start () {
    
}

   // Called when the object becomes visible:
  public virtual void OnBecameVisible () {
    @object.GetComponent<Renderer>().enabled = true;
    state = true;
  }
 
  // Called when the object is no longer visible:
  public virtual void OnBecameInvisible () {
    @object.GetComponent<Renderer>().enabled = false;
    state = false;
  }

}
