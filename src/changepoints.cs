using UnityEngine;
[System.Serializable]
public class changepoints : MonoBehaviour {
	/// <summary>
	/// This race's points, read by positionchanger at the finish.
	/// </summary>
	public static int sender;
	public virtual void Start () {
		sender = 0;
	}
	// Each hit message "changed" that positionchanger counts is worth 10 points.
	public virtual void changed () {
		sender += 10;
	}
	public virtual void Main () {
	}
}
