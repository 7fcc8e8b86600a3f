/*
 * Reacts to the pointer resting over a collider named about: it shakes this object, plays a click
 * and swaps which UI objects are visible. Update casts a ray from the main camera through the
 * mouse position every frame, with no button check. Shake sets the intensity that the same Update
 * then decays each frame, and looper makes the click play once per shake.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
public class aboutshaker : MonoBehaviour {
	public AudioSource clicker;
	public GameObject roam;
	public GameObject info;
	public GameObject yes;
	public GameObject no;
	public GameObject ans;
	public float shake_decay;
	public float shake_intensity;
	  public Vector3 originPosition;
	    public Quaternion originRotation;
	    public int looper;
        public GameObject canvas2;
public virtual void Start()
{
	info.gameObject.SetActive(false);
            yes.gameObject.SetActive(false);
            no.gameObject.SetActive(false);
            roam.gameObject.SetActive(false);
            ans.gameObject.SetActive(false);
            looper=0;
	    originPosition = transform.position;
	    originRotation = transform.rotation;
}
public virtual void Update () {
	    
	    RaycastHit hit = new RaycastHit();
	    Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        
	    if(shake_intensity > 0) {
	        transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
	        transform.rotation = new Quaternion(originRotation.x + Random.Range (-shake_intensity,shake_intensity)*.2f,
	            originRotation.y + Random.Range (-shake_intensity,shake_intensity)*.2f,
	            originRotation.z + Random.Range (-shake_intensity,shake_intensity)*.2f,
	            originRotation.w + Random.Range (-shake_intensity,shake_intensity)*.2f);
	        // With intensity 0.3 and decay 0.02 the shake lasts about 15 frames. While the pointer
	        // stays on about, Shake resets it every frame, so it never runs out and looper stays
	        // at 1, keeping the click from repeating.
	        shake_intensity -= shake_decay;
	    }
	    else{
	    	looper=0;
	    }
	    if(Physics.Raycast(ray,out hit)){
            if(hit.collider.name == "about")
            {   
            	for(;looper<1;looper++)
            	{clicker.Play();
            }
           	StartCoroutine(waiter());
            Shake();
            canvas2.gameObject.SetActive(false);
            yes.gameObject.SetActive(false);
            no.gameObject.SetActive(false);
            info.gameObject.SetActive(true);
            roam.gameObject.SetActive(false);
            ans.gameObject.SetActive(true);

        }}
}
public virtual void Shake(){
	    shake_intensity = .3f;
	    shake_decay = 0.02f;
	}
	public virtual IEnumerator waiter(){
			yield return new WaitForSeconds(.5f);	
}}
