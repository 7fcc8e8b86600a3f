/*
 * Drives the object forward at a shared static speed that a slider shows and sets through
 * changespeed. Start picks the starting speed and slider range from the aircraft key in
 * keepDataForNextscene.passer; an unmatched key leaves speed as it is (150 at first) and keeps the
 * slider's own range.
 */
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;
[System.Serializable]
public class ConstantSpeed : MonoBehaviour {
	public Slider speeder;
	public AudioSource planesound;
	public ConstantSpeed() {
	}
	/// <summary>
	/// Static so other scripts, such as the pursuers, can read the player's current speed.
	/// </summary>
	[System.NonSerialized]
	public static float speed = 150;
	public virtual void Start () {
		if (RuntimeServices.EqualityOperator(keepDataForNextscene.passer, "f15"))
		{
			speed = 70;
			speeder.maxValue = 200;
			speeder.minValue = 70;
		}
		else if (RuntimeServices.EqualityOperator(keepDataForNextscene.passer, "f16"))
		{
			speed = 80;
			speeder.maxValue = 250;
			speeder.minValue = 80;
		}
		else if (RuntimeServices.EqualityOperator(keepDataForNextscene.passer, "blackhawk"))
		{
			speed = 100;
			speeder.maxValue = 300;
			speeder.minValue = 100;
		}
		else if (RuntimeServices.EqualityOperator(keepDataForNextscene.passer, "osp"))
		{
			speed = 120;
			speeder.maxValue = 350;
			speeder.minValue = 100;
		}
		else if (RuntimeServices.EqualityOperator(keepDataForNextscene.passer, "killer"))
		{
			speed = 150;
			speeder.maxValue = 400;
			speeder.minValue = 100;
		}
	}
	public virtual void changespeed ( float speedchanger ) {
		
		speed = speedchanger;
		// Volume rises with speed: at 200 it is 0.35 + 0.2 = 0.55.
		planesound.volume=0.35f + speedchanger/1000;
		
	}
	public virtual void Update () {
		// Written back every frame so the slider shows the current speed.
		speeder.value = speed;
		transform.Translate(0,0,speed*Time.deltaTime);
	}
	public virtual void Main () {
		Application.targetFrameRate=600;
	}
}
