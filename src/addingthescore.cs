/*
 * Tracks a life slider and a running score. It shows a brief +points popup and enables a challenge
 * object when the score lands on set milestones.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class addingthescore : MonoBehaviour {
	public Slider lifeslide;
	public Text thescore;
	public Text thescore2;
	 public float firstscore=100;
	 public int pace;
	 public GameObject challangeone;
	 public GameObject challangetwo;
	 public GameObject challangethree;
	 public GameObject challangefour;
	 public GameObject challangefive;
	 public GameObject challangesix;
	 public GameObject challangeseven;
	 public GameObject thatGUi;    
	 
	
    
	public virtual void lifecaller()
	{float currentlife=lifeslide.value;
		// Slider.value is clamped to the slider's range, so repeated calls stop at its minimum.
		currentlife-=3;
		lifeslide.value=currentlife;
	}
	
	public virtual void lifecalleradder()
	{float currentlife=lifeslide.value;
		currentlife+=3;
		lifeslide.value=currentlife;
	}
	
	/// <summary>
	/// Must be started with StartCoroutine. Adds 100, so from 400 the score becomes 500, the popup
	/// reads +100 for one second, and challangeone is enabled.
	/// </summary>
	public virtual IEnumerator scorecaller()
	{
		pace=(int)firstscore;
		pace=pace+100;
		
		float difference=pace-firstscore;
		
		firstscore=pace;
		
		thescore.text= string.Empty +firstscore;
		
		checkifitsgood();
		
		thatGUi.gameObject.SetActive(true);
		
		thescore2.text= "+" +difference;
		
		yield return new WaitForSeconds(1f);
		thatGUi.gameObject.SetActive(false);
	}
	
	public virtual void checkifitsgood()
	{
		// Exact equality works because, from the default of 100, scores rise in steps of 100 and
		// land exactly on each milestone.
		if(firstscore==500)
		challangeone.gameObject.SetActive(true);
		else if(firstscore==1500)
		challangetwo.gameObject.SetActive(true);
		else if(firstscore==3000)
		challangethree.gameObject.SetActive(true);
		else if(firstscore==5000)
		challangefour.gameObject.SetActive(true);
		else if(firstscore==7000)
		challangefive.gameObject.SetActive(true);
		else if(firstscore==8500)
		challangesix.gameObject.SetActive(true);
		else if(firstscore==10000)
		challangeseven.gameObject.SetActive(true);
	}
 }
