using UnityEngine;
[System.Serializable]
public class wayPoints : MonoBehaviour {
	// Set by DistanceToEqualizespeeed: while looker is set, every route runs at limiter.
	public static bool looker;
	public static int limiter;
	public Transform[] points;
	public float speed;
	public int current;
	/// <summary>
	/// Flies toward the current point, facing it, and takes the next on reaching it; after the last
	/// point comes the first again.
	/// </summary>
	public virtual void Update () {
		Transform point = points[current];
		transform.LookAt(point);
		transform.position = Vector3.MoveTowards(transform.position, point.position, (looker ? limiter : speed) * Time.deltaTime);
		if (Vector3.Distance(transform.position, point.position) < 0.01f)
		current = (current + 1) % points.Length;
	}
	public virtual void thespeed ( float newspeed ) {
		speed = newspeed;
	}
	public virtual void Main () {
	}
}
