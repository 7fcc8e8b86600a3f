/*
 * Hides the info, yes, no, roam and ans objects at start and saves the starting position and
 * rotation. Each frame it casts a ray from the main camera through the mouse position. While that
 * ray rests on a collider named "quit", it plays one click, starts a decaying shake, hides
 * canvas2, info, roam and ans, and shows yes and no. The shake jitters the transform around the
 * saved pose until the intensity falls to zero or below.
 */
using UnityEngine;
using System.Collections;

public class quitshaker : MonoBehaviour {
	public AudioSource clicker;
	public GameObject roam;
	public GameObject info;
	public GameObject yes;
	public GameObject no;
	public GameObject ans;
	 
		/// <summary>
		/// Gates the click: 0 lets one click play, 1 blocks more clicks until a shake has fully
		/// decayed.
		/// </summary>
		public int looper;
	public void Start(){
		looper = 0;
		info.gameObject.active = false;
		yes.gameObject.active = false;
		no.gameObject.active = false;
		roam.gameObject.active = false;
		ans.gameObject.active = false;
		originPosition = transform.position;
		originRotation = transform.rotation;
}
	public void Update() {
		RaycastHit hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(shake_intensity > 0){
			// The offset is a random point inside a sphere whose radius is the current intensity,
			// e.g. up to 0.3 units on the first frame.
			transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
			transform.rotation = new Quaternion(
				originRotation.x + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.y + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.z + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.w + Random.Range(-shake_intensity,shake_intensity)*.2f);
			shake_intensity -= shake_decay;
		}
		else
		{
		// Reset only once the shake is over, so holding the pointer on "quit" retriggers the shake
		// every frame but clicks once per finished shake.
		looper = 0;
		}
		
		if (Physics.Raycast (ray, out hit)) {
	        if (hit.collider.name == "quit")
	        {
	  			// Runs the body at most once, because looper becomes 1 and stays there until the
	  			// reset above.
	  			for(;looper < 1; looper++)
				clicker.Play();
       	  	StartCoroutine(waiter());
			Shake();
   			canvas2.gameObject.active = false;
  			info.gameObject.active = false;
	  			yes.gameObject.active = true;
    		no.gameObject.active = true;
			 roam.gameObject.active = false;
			 ans.gameObject.active = false;
		     }
		}
	}
	
	
	 
	
	
		public float shake_decay;
	public float shake_intensity;
 
	public GameObject canvas2;
 
		public Vector3    originPosition;
	public Quaternion originRotation;
 
		public void Shake() {
		// With 0.3 and a decay of 0.02 per frame, the shake lasts about 15 frames.
		shake_intensity = .3f;
		shake_decay = 0.02f;
	}
	
		public IEnumerator waiter() {
		
		


		yield return new WaitForSeconds(.5f);


		
		
		
		} 
}
