/*
 * Two pursuers that differ only in the tag they chase, "Player" or "Player2", looked up once in
 * Awake. Each frame their speed is the shared player speed plus 50; within Distance (15 by
 * default) they turn smoothly toward the target and move straight at it, and beyond that they stay
 * still.
 */
using UnityEngine;
using System;
[System.Serializable]

public class FollowAi : MonoBehaviour {
	private Transform Player;
	public float Speed;
	public float Distance;
	public float Smooth;
	public FollowAi() {
		Speed = 1;
		Distance = 15;
		Smooth = 2;
	}
	public virtual void Awake () {
		Player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	public virtual void Update () {
		Speed = ConstantSpeed.speed +50;
		// With player speed 150, the pursuer closes at 200 units per second, faster than the
		// player.
		if (Vector3.Distance(Player.position, transform.position) > Distance)
		{
			
		}
		else
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Player.position - transform.position), Time.deltaTime * Smooth);
			transform.position = Vector3.MoveTowards(transform.position, Player.position, Speed * Time.deltaTime);
			
		}
		
	}
	public virtual void Main () {
	}
}
[System.Serializable]
public class Followtwo : MonoBehaviour {
	private Transform Player;
	public float Speed;
	public float Distance;
	public float Smooth;
	public Followtwo() {
		Speed = 1;
		Distance = 15;
		Smooth = 2;
	}
	public virtual void Awake () {
		Player = GameObject.FindGameObjectWithTag("Player2").transform;
	}
	public virtual void Update () {
		Speed = ConstantSpeed.speed +50;
		if (Vector3.Distance(Player.position, transform.position) > Distance)
		{
		}
		else
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Player.position - transform.position), Time.deltaTime * Smooth);
			transform.position = Vector3.MoveTowards(transform.position, Player.position, Speed * Time.deltaTime);
		}
		
	}
	public virtual void Main () {
	}
}
