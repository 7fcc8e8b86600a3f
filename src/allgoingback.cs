/*
 * Two button handlers that set fixed visibility: backone shows one and hides two and three, and
 * toTerrain shows one1 and two1 and hides three1 and four1.
 */
using UnityEngine;

public class allgoingback : MonoBehaviour {
	public GameObject one;
	public GameObject two;
	public GameObject three;
	public GameObject one1;
	public GameObject two1;
	public GameObject three1;
	public GameObject four1;
	
	public virtual void backone()
	{
		one.gameObject.SetActive(true);
		two.gameObject.SetActive(false);
		three.gameObject.SetActive(false);
	}
	
	public virtual void  toTerrain()
	{
		one1.gameObject.SetActive(true);
		two1.gameObject.SetActive(true);
		three1.gameObject.SetActive(false);
		four1.gameObject.SetActive(false);
	}
}
