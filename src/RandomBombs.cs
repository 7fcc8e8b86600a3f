/*
 * When the plane touches a bomb, this slows play to speed 50, messages the enemy controller and
 * the Life object, and swaps the lights. Three seconds later it restores the speed, slider and
 * lights, then destroys the bomb. Main finds the two message targets and removes bombs that were
 * not hit.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;


[Serializable]
public class RandomBombs : MonoBehaviour
{
	public UnityEngine.UI.Slider SpeedSlider;

	public int counter;

	public GameObject light1;

	public GameObject light2;

	public GameObject mains;

	public GameObject life;

	public object previousspeed;

	public int timekepper;

	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "plane")
		{
			counter = 0;
			// counter is reset to 0 just above, so the body runs exactly once per hit.
			while (counter < 1)
			{
				timekepper = 5;
				previousspeed = ConstantSpeed.speed;
				mains.SendMessage("refuse");
				life.SendMessage("killer");
				ConstantSpeed.speed = 50f;
				Handheld.Vibrate();
				light1.gameObject.active = false;
				light2.gameObject.active = true;
				yield return new WaitForSeconds(3);
				light1.gameObject.active = true;
				light2.gameObject.active = false;
				ConstantSpeed.speed = RuntimeServices.UnboxSingle(previousspeed);
				SpeedSlider.value = RuntimeServices.UnboxSingle(previousspeed);
				mains.SendMessage("allow");
				Destroy(gameObject, 3);
				counter++;
			}
		}
	}

	public IEnumerator Main()
	{
		mains = GameObject.Find("enemycontroller(Clone)");
		life = GameObject.Find("Life");
		yield return new WaitForSeconds(4);
		// Only a hit sets timekepper to 5, so this check spares bombs already hit and the object
		// named RandomBomb.
		if (timekepper == 0 && gameObject.name != "RandomBomb")
		{ Destroy(gameObject); }
	}
}
