/*
 * Fires a bullet rigidbody from the muzzle along its forward axis and plays a sound, and sometimes
 * tells a spawned enemy controller to drop a bomb.
 */
using UnityEngine;
[System.Serializable]
public class BulletShooter : MonoBehaviour {
	public Rigidbody bullet;
	public float speed;
	public Transform muzzlePoint;
	public GameObject bomb;
	public AudioSource sounder;
	public BulletShooter() {
		speed = 10;
	}
	public virtual void shoot () {
		if (gameObject.active)
		{
			
			if (GameObject.Find("enemycontroller(Clone)"))
			{
				// The integer Range(2,8) yields 2 to 7, so 6 comes up about once in six shots.
				int rand = Random.Range(2,8);
				if (rand == 6)
				{
					bomb = GameObject.Find("enemycontroller(Clone)");
					bomb.SendMessage("bombFunction");
				}
				
			}
			Rigidbody clone = Instantiate(bullet, muzzlePoint.position, muzzlePoint.rotation);
			clone.velocity = muzzlePoint.forward * speed;
			sounder.Play();
		}
	}
	public virtual void Main () {
	}
}
