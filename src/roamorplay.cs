/*
 * Keeps this component across scene loads and resets the static thedeterminer to 0 on start.
 */
using UnityEngine;

public class roamorplay : MonoBehaviour {
	public static int thedeterminer = 0;
	public void Start () {
		DontDestroyOnLoad(this);
		thedeterminer = 0;
	}
}
