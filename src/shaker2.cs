/*
 * Saves the starting pose, then each frame casts a ray from the main camera through the mouse
 * position. While it rests on a collider named "roam", it plays one click, starts a decaying shake
 * and launches two half-second coroutines. It also shows wanted and hides canvas2, the three
 * quiter objects and ans. The shake moves and tilts the transform randomly around the saved pose,
 * shrinking each frame.
 */
using UnityEngine;
using System.Collections;

public class shaker2 : MonoBehaviour {
	
	public void Start () {
		originPosition = transform.position;
		originRotation = transform.rotation;
		// looper starts at 0 so the first roam hit can play its click.
		looper = 0;
}
	
	
	public float shake_decay;
	public float shake_intensity;
	
	/// <summary>
	/// Counter used only by loader.
	/// </summary>
	public int inv;
	public Vector3    originPosition;
	public Quaternion originRotation;
	public AudioSource clicker;
	public void Update(){
		
		
		  
		
		RaycastHit hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(shake_intensity > 0){
			transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
			// Each rotation component gets a random offset of at most a fifth of the intensity,
			// e.g. up to ±0.06 at the starting 0.3.
			transform.rotation = new Quaternion(
				originRotation.x + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.y + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.z + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.w + Random.Range(-shake_intensity,shake_intensity)*.2f);
			shake_intensity -= shake_decay;
		}
		else
		{
		// looper returns to 0 only after the shake has decayed, which allows the next click.
		looper = 0;
		}
		
		if (Physics.Raycast (ray, out hit)) {
	        if (hit.collider.name == "roam")
	        {
	  			// Plays the click at most once, because looper is set to 1 and stays there until
	  			// the reset above.
	  			for(;looper < 1; looper++)
				clicker.Play();
       	  	StartCoroutine(waiter());
			Shake();
			// Started every frame the ray stays on "roam", so several copies of loader can be
			// waiting at once.
			StartCoroutine(loader());
   			canvas2.gameObject.active = false;
  			quiter.gameObject.active = false;
    		quiter2.gameObject.active = false;
		     quiter3.gameObject.active = false;
		     wanted.gameObject.active = true;
			 ans.gameObject.active = false;
		     }
		}
	}
	
	public GameObject wanted;
	public GameObject quiter;
	public GameObject quiter2;
	public GameObject quiter3;
	public GameObject ans;
	
	public void Shake() {
		// 0.3 falling by 0.02 a frame gives about 15 frames of shake.
		shake_intensity = .3f;
		shake_decay = 0.02f;
	}
	public GameObject canvas2;
	public IEnumerator loader() {
		yield return new WaitForSeconds(.5f);
		// After the half-second wait, counts inv up to 1 and sets it back to 0, so inv ends at 0.
		while (inv < 1) {
		               inv ++;
		               }
		               inv = 0;
	}
		public IEnumerator waiter() {
		
		


		yield return new WaitForSeconds(.5f);
		} 
	 public int looper;
}
