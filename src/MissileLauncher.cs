/*
 * MissileLauncher points its spawn at whatever the mouse cursor hits in the scene and launches a
 * missile from it on right click; TrailEmitter scales a particle trail's emission with the plane's
 * rigidbody speed.
 */
using UnityEngine;
[System.Serializable]
public class MissileLauncher : MonoBehaviour {
	public Transform Spawn;
	public Rigidbody Missle;
	public int waitTime;
	public int speed;
	private Ray ray;
	private RaycastHit hit;
	public MissileLauncher() {
	}
	public virtual void Update () {
		if (Input.GetKeyDown(KeyCode.Mouse1))
		{
			Rigidbody prefab = Instantiate(Missle, Spawn.position, Spawn.rotation);
			prefab.velocity = Spawn.forward * speed;
		}
		
		// Aiming runs after firing, so a shot uses the previous frame's aim.
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if(Physics.Raycast(ray, out hit))
		{
			Vector3 point = hit.point;
			Spawn.transform.LookAt(point);
		}
	}
	public virtual void Main () {
	}
}
[System.Serializable]
public class TrailEmitter : MonoBehaviour {
	public Transform plane;
	public ParticleSystem Trail;
	public float Emission;
	public TrailEmitter() {
	}
	public virtual void Update () {
		Rigidbody pot = plane.GetComponent<Rigidbody>();
		float velo = pot.velocity.magnitude;
		// At 20 units per second, 200 particles per second.
		Trail.emissionRate = (velo*10);
	}
	public virtual void Main () {
	}
}
