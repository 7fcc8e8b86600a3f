// Stand-in for the Unity engine: physics (box colliders, rays, rigidbodies), the camera, audio and
// the other components and attributes that the game's scripts use.
using System;
using System.Linq;

namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 center, size;
		public Vector3 extents => size * 0.5f;
	}

	/// <summary>A box of the given size around its transform (plus centre), not turned with it.</summary>
	public class Collider : Component
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public bool isTrigger;
		public bool enabled = true;
		public Bounds bounds => new Bounds { center = transform.position + center, size = size };

		internal bool Overlaps(Collider other)
		{
			Bounds a = bounds, b = other.bounds;
			return Math.Abs(a.center.x - b.center.x) <= a.extents.x + b.extents.x
				&& Math.Abs(a.center.y - b.center.y) <= a.extents.y + b.extents.y
				&& Math.Abs(a.center.z - b.center.z) <= a.extents.z + b.extents.z;
		}

		/// <summary>Where a ray first enters the box, or -1 for a miss or a ray that starts inside.</summary>
		internal float Enter(Vector3 origin, Vector3 dir, out Vector3 normal)
		{
			Bounds b = bounds;
			float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z };
			float[] lo = { b.center.x - b.extents.x, b.center.y - b.extents.y, b.center.z - b.extents.z };
			float[] hi = { b.center.x + b.extents.x, b.center.y + b.extents.y, b.center.z + b.extents.z };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			int axis = 0;
			normal = Vector3.zero;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				if (Math.Min(t1, t2) > near) { near = Math.Min(t1, t2); axis = i; }
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near > far || near < 0) return -1;
			float[] n = new float[3];
			n[axis] = d[axis] > 0 ? -1 : 1;
			normal = new Vector3(n[0], n[1], n[2]);
			return near;
		}
	}

	public class CharacterController : Collider { }

	public class ContactPoint
	{
		public Vector3 point, normal;
	}

	public class Collision
	{
		public ContactPoint[] contacts;

		/// <summary>
		/// The contact on the other box nearest this one's centre, with the normal of the face that was
		/// hit: the axis on which this centre lies furthest out in the other box's half-sizes, toward this.
		/// </summary>
		internal Collision(Collider other, Collider self)
		{
			Bounds b = other.bounds;
			Vector3 c = self.bounds.center, lo = b.center - b.extents, hi = b.center + b.extents;
			var point = new Vector3(Mathf.Clamp(c.x, lo.x, hi.x), Mathf.Clamp(c.y, lo.y, hi.y), Mathf.Clamp(c.z, lo.z, hi.z));
			Vector3 d = c - b.center, e = b.extents;
			float[] outside = { Math.Abs(d.x) / e.x, Math.Abs(d.y) / e.y, Math.Abs(d.z) / e.z };
			int axis = Array.IndexOf(outside, outside.Max());
			var normal = new Vector3(axis == 0 ? Math.Sign(d.x) : 0, axis == 1 ? Math.Sign(d.y) : 0, axis == 2 ? Math.Sign(d.z) : 0);
			contacts = new[] { new ContactPoint { point = point, normal = normal.sqrMagnitude > 0 ? normal : Vector3.up } };
		}
	}

	public struct LayerMask
	{
		public int value;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform => collider.transform;
	}

	/// <summary>No gravity: bodies move by their velocity, and forces change it (mass 1).</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool freezeRotation;
		Vector3 force;
		public Vector3 position { get => transform.position; set => transform.position = value; }
		public void AddForce(Vector3 f) => force += f;
		public void AddRelativeForce(float x, float y, float z) => force += transform.rotation * new Vector3(x, y, z);

		internal void Move()
		{
			velocity += force * Time.deltaTime;
			force = Vector3.zero;
			position += velocity * Time.deltaTime;
		}
	}

	public static class Physics
	{
		internal static void Move()
		{
			foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>()) body.Move();
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo);
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
			Raycast(origin, direction, out hitInfo, float.PositiveInfinity);
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) =>
			Raycast(origin, direction, out hitInfo, maxDistance, -1);

		/// <summary>The nearest collider on the ray within the distance whose layer is in the mask.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default;
			Vector3 dir = direction.normalized;
			float best = maxDistance;
			foreach (Collider c in Object.FindObjectsOfType<Collider>().Where(c => c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0))
			{
				float t = c.Enter(origin, dir, out Vector3 normal);
				if (t < 0 || t > best) continue;
				best = t;
				hitInfo = new RaycastHit { point = origin + dir * t, normal = normal, distance = t, collider = c };
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>A perspective camera on a Screen.width x Screen.height screen.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");

		float Tan => (float)Math.Tan(fieldOfView * Math.PI / 360);
		float Aspect => (float)Screen.width / Screen.height;

		public Ray ScreenPointToRay(Vector3 pos)
		{
			var local = new Vector3((2 * pos.x / Screen.width - 1) * Tan * Aspect, (2 * pos.y / Screen.height - 1) * Tan, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((local.x / (local.z * Tan * Aspect) + 1) * Screen.width / 2,
				(local.y / (local.z * Tan) + 1) * Screen.height / 2, local.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1, pitch = 1, panStereo;
		public bool isPlaying;
		/// <summary>Stand-in member: how many times Play was called.</summary>
		public int plays;
		public void Play() { isPlaying = true; plays++; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Terrain : Behaviour
	{
		public float heightmapPixelError = 5;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
