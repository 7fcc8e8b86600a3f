/*
 * Runs a countdown while looper is 0: each frame, frame time comes off myTimer and the rounded
 * value is shown in scorew. At zero or below, it freezes the game with Time.timeScale 0, shows a
 * random image with the time-up, restart and main-menu objects, and sets looper to 1 so this runs
 * once. endgame shows a similar screen with the game-over text and score panels, filled from
 * positionchanger and rewardcome. Start hides all of these objects first.
 */
using UnityEngine;
 

 
public class timer : MonoBehaviour {
	public UnityEngine.UI.Text scorew;
	
	/// <summary>
	/// Seconds remaining; the starting value comes from the inspector.
	/// </summary>
	public float myTimer ;
	public UnityEngine.UI.Text scoretext;
		public UnityEngine.UI.Text totalscoretext;
		public UnityEngine.UI.Text rewardtext;
		
		public static int scorecome = 0;
		public static int totalscorecome = 0;
		public static object rewardcome ;
	
	public GameObject score;
		public GameObject totalscore;
	public GameObject reward;
	public GameObject realreward;
	public GameObject realscore;
	public GameObject realtotalscore;
	public GameObject timeisup;
	public GameObject tryagain;
	
	 
	 
	
	
	
	public GameObject image1;
	public GameObject image2;
	public GameObject image3;
	public GameObject forthetimer;
	public GameObject gameovertext;
	public GameObject restart;
	public GameObject mainmenu;
	
	
	public void Start () {

		image1.gameObject.active = false;
		image2.gameObject.active = false;
		image3.gameObject.active = false;
		forthetimer.gameObject.active = false;
		gameovertext.gameObject.active = false;
		restart.gameObject.active = false;
		mainmenu.gameObject.active = false;
		
		score.gameObject.active = false;
		totalscore.gameObject.active = false;
		reward.gameObject.active = false;
		realreward.gameObject.active = false;
		realscore.gameObject.active = false;
		realtotalscore.gameObject.active = false;
		timeisup.gameObject.active = false;
		tryagain.gameObject.active = false;
		}
	 
	public void Addtime (){
		// Adds 10 seconds, e.g. 3.2 becomes 13.2, and raises timeadder's flag so its plusfive
		// indicator appears.
		myTimer = 10 + myTimer;
		timeadder.visible = true;
		Debug.Log("" + myTimer);
	}
		/// <summary>
		/// 0 while counting down; 1 after time runs out, which stops both the countdown and the end
		/// screen from repeating.
		/// </summary>
		public int looper;
	public void Update () {
		
		if (looper == 0) {
		myTimer -= Time.deltaTime;
       	// F0 rounds to a whole number, so 4.6 shows as "5" and 0.4 shows as "0".
       	scorew.text = "" + myTimer.ToString("F0");
   	     if(myTimer > 0){
			 
 		
 		}
		else {
			 Time.timeScale = 0;
			// The integer Random.Range excludes 4, so rand2 is 1, 2 or 3, and each value picks one
			// of the three images.
			var rand2 = Random.Range(1, 4);
			looper = 1;
		if (rand2 == 1) {
			image1.gameObject.active = true;
			forthetimer.gameObject.active = true;
			restart.gameObject.active = true;
		mainmenu.gameObject.active = true;
		timeisup.gameObject.active = true;
		}
		else if (rand2 == 2) {
			image2.gameObject.active = true;
			forthetimer.gameObject.active = true;
			restart.gameObject.active = true;
		mainmenu.gameObject.active = true;
		timeisup.gameObject.active = true;
		}
		else {
			image3.gameObject.active = true;
			forthetimer.gameObject.active = true;
			restart.gameObject.active = true;
		mainmenu.gameObject.active = true;
		timeisup.gameObject.active = true;
		}
		}
	}
	}
	
	public void endgame () {
			 // endgame does not set looper, so if the countdown later reaches zero, the time-up
			 // screen is also shown.
			 Time.timeScale = 0;
		var rand2 = Random.Range(1, 4);
		if (rand2 == 1) {
		image1.gameObject.active = true;
		gameovertext.gameObject.active = true;
		restart.gameObject.active = true;
		mainmenu.gameObject.active = true;
		}
		else if (rand2 == 2) {
		image2.gameObject.active = true;
		gameovertext.gameObject.active = true;
		restart.gameObject.active = true;
		mainmenu.gameObject.active = true;
		}
		else {
		image3.gameObject.active = true;
		gameovertext.gameObject.active = true;
		restart.gameObject.active = true;
		mainmenu.gameObject.active = true;
		}
	
		// Shows the score panels, which the time-up path leaves hidden.
		score.gameObject.active = true;
		totalscore.gameObject.active = true;
		reward.gameObject.active = true;
		realreward.gameObject.active = true;
		realscore.gameObject.active = true;
		realtotalscore.gameObject.active = true;
		
		//scoretext
			scoretext.text = "" + positionchanger.oldscore; 
			totalscoretext.text = "" + positionchanger.newscore; 
			// rewardcome is a static object that may be null, in which case the text becomes
			// empty.
			rewardtext.text = "" + rewardcome; 
	}
	
	
	
	
	
}
