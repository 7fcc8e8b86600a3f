/*
 * Hides or shows eleven assigned objects together: disable deactivates all of them and enable
 * activates all of them, in field order.
 */
using UnityEngine;

public class allothers : MonoBehaviour {

public GameObject one;
public GameObject two;
public GameObject three;
public GameObject four;
public GameObject five;
public GameObject six;
public GameObject seven;
public GameObject eight;
public GameObject nine;
public GameObject ten;
public GameObject eleven;



/// <summary>
/// Each field must be assigned in the inspector; an unassigned one throws, and the objects after it
/// keep their previous state.
/// </summary>
public virtual void disable()
{
	one.gameObject.SetActive(false);
	two.gameObject.SetActive(false);
	three.gameObject.SetActive(false);
	four.gameObject.SetActive(false);
	five.gameObject.SetActive(false);
	six.gameObject.SetActive(false);
	seven.gameObject.SetActive(false);
	eight.gameObject.SetActive(false);
	nine.gameObject.SetActive(false);
	ten.gameObject.SetActive(false);
	eleven.gameObject.SetActive(false);
}

/// <summary>
/// A child activated here still stays hidden in the scene while its parent is inactive.
/// </summary>
public virtual void enable()
{
	one.gameObject.SetActive(true);
	two.gameObject.SetActive(true);
	three.gameObject.SetActive(true);
	four.gameObject.SetActive(true);
	five.gameObject.SetActive(true);
	six.gameObject.SetActive(true);
	seven.gameObject.SetActive(true);
	eight.gameObject.SetActive(true);
	nine.gameObject.SetActive(true);
	ten.gameObject.SetActive(true);
	eleven.gameObject.SetActive(true);
}

}
