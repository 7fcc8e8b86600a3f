/*
 * Each frame, measures the distance to the object named "plane"; within 320 units and not refused,
 * it sets SphereCon and the wayPoints statics to the player's speed plus 25 (150 gives 175),
 * otherwise sends SphereCon 150 and clears wayPoints.looker.
 */
using UnityEngine;
[System.Serializable]
public class DistanceToEqualizespeeed : MonoBehaviour {
	public Transform us;
	// the first target
	public int distanceBetween;
	public int currentspeed;
	public GameObject prefab;
	public bool perm;
	public DistanceToEqualizespeeed() {
	}
	public virtual void Start () {
		us = GameObject.Find("plane").transform;
	}
	
	public virtual void Update () {
		prefab = GameObject.Find("SphereCon");
		float distanceToPlane = (us.position - gameObject.transform.position).magnitude;
		currentspeed = (int)ConstantSpeed.speed;
		float catchUpSpeed = 0;
		if ((distanceToPlane < 320 && !perm))
		{
			catchUpSpeed = ConstantSpeed.speed+25;
			wayPoints.looker = true;
			wayPoints.limiter=(int)catchUpSpeed;
			prefab.SendMessage("thespeed",catchUpSpeed);
			
		}
		else
		{
			wayPoints.looker = false;
			prefab.SendMessage("thespeed",150);
			
		}
		
	}
	/// <summary>
	/// While perm is set, the far-away branch runs whatever the distance.
	/// </summary>
	public virtual void refuse () {
		perm = true;
	}
	public virtual void allow () {
		perm = false;
	}
	public virtual void Main () {
	}
}
