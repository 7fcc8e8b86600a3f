// Stand-in for the Unity engine: objects, game objects, components and the transform hierarchy,
// with the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>A destroyed object counts as null and converts to false, as the engine has it.</summary>
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
		public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
		public override string ToString() => name;

		public static void Destroy(Object obj) => Engine.Destroy(obj, 0);
		public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);

		public static void DontDestroyOnLoad(Object target)
		{
			Transform t = (target as GameObject)?.transform ?? ((Component)target).transform;
			while (t.parentTransform != null) t = t.parentTransform;
			// The root of the hierarchy is kept here, while the engine keeps only a root object
			// and warns when given a child.
			t.gameObject.kept = true;
		}

		/// <summary>The components of a type on every active object, in the order the objects were made.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object =>
			Engine.objects.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.parts.OfType<T>()).ToArray();

		public static T Instantiate<T>(T original) where T : Object => Clone(original, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
			Clone(original, position, rotation);

		/// <summary>
		/// Copies the object with its children and components, names the copy "name(Clone)", points
		/// references inside the copy at the copy's own parts, and runs Awake and Main on it at once.
		/// </summary>
		static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var copies = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			foreach (Object part in copies.Values)
				if (part is MonoBehaviour script) Repoint(script, copies);
			Engine.Awaken();
			return (T)copies[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, self = source.self };
			copy.transform.lpos = source.transform.lpos;
			copy.transform.lrot = source.transform.lrot;
			copy.transform.localScale = source.transform.localScale;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			foreach (Component part in source.parts.Skip(1))
			{
				// Every field is copied, private and unserialized ones too, while the engine gives
				// those their defaults in a copy.
				var clone = (Component)part.MemberwiseClone();
				clone.owner = copy;
				if (clone is MonoBehaviour script) script.awoken = script.started = false;
				copy.parts.Add(clone);
				copies[part] = clone;
			}
			foreach (Transform child in source.transform.children.Where(c => !c.destroyed))
			{
				Transform kid = CopyTree(child.gameObject, copies).transform;
				kid.parentTransform = copy.transform;
				copy.transform.children.Add(kid);
			}
			return copy;
		}

		static void Repoint(MonoBehaviour script, Dictionary<Object, Object> copies)
		{
			// Only fields holding an Object or an Object array are repointed here; the engine also
			// remaps serialized lists of objects.
			for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(script);
					if (value is Object o && copies.TryGetValue(o, out Object mine)) f.SetValue(script, mine);
					else if (value is Object[] list && list.Any(e => e != null && copies.ContainsKey(e)))
					{
						var repointed = (Object[])list.Clone();
						for (int i = 0; i < list.Length; i++)
							if (list[i] != null && copies.TryGetValue(list[i], out Object m)) repointed[i] = m;
						f.SetValue(script, repointed);
					}
				}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool self = true, kept;
		internal readonly List<Component> parts = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { owner = this };
			parts.Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => self;
		public bool activeInHierarchy => self && (transform.parentTransform == null || transform.parentTransform.gameObject.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive(value); }
		public void SetActive(bool value) => self = value;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>
		/// Builds the component before it is attached, as the engine does, so a constructor that
		/// reads the transform throws; that is logged and the component kept.
		/// </summary>
		public Component AddComponent(Type type)
		{
			var part = (Component)RuntimeHelpers.GetUninitializedObject(type);
			try { type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes).Invoke(part, null); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			// Awake is not run here, unlike the engine, which runs it inside AddComponent on an
			// active object.
			part.owner = this;
			parts.Add(part);
			return part;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) => parts.FirstOrDefault(p => !p.destroyed && type.IsInstanceOfType(p));

		public void SendMessage(string methodName) => Engine.Deliver(this, methodName, null, true);
		public void SendMessage(string methodName, object value) => Engine.Deliver(this, methodName, new[] { value }, true);

		/// <summary>Active objects only, as the engine's Find.</summary>
		public static GameObject Find(string name) => FindObjectsOfType<Transform>().FirstOrDefault(t => t.name == name)?.gameObject;
		/// <summary>
		/// A tag that is not defined gives null here, unlike the engine, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => FindObjectsOfType<Transform>().FirstOrDefault(t => t.tag == tag)?.gameObject;
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public override string name { get => owner.name; set => owner.name = value; }
		public string tag { get => owner.tag; set => owner.tag = value; }
		public T GetComponent<T>() => owner.GetComponent<T>();
		public Component GetComponent(Type type) => owner.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
		public void StopAllCoroutines() => Engine.StopRoutines(this);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Repeat(this, methodName, time, repeatRate);
		public void CancelInvoke(string methodName) => Engine.CancelRepeat(this, methodName);
	}

	public enum Space { World, Self }

	/// <summary>A real hierarchy: children follow their parent's position and rotation.</summary>
	public class Transform : Component
	{
		internal Vector3 lpos;
		internal Quaternion lrot = Quaternion.identity;
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			// Parent scale is ignored here, while the engine scales a child's offset by it.
			get => parentTransform == null ? lpos : parentTransform.position + parentTransform.rotation * lpos;
			set => lpos = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? lrot : parentTransform.rotation * lrot;
			set => lrot = (parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value).normalized;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => lrot.eulerAngles; set => lrot = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 right => rotation * Vector3.right;

		/// <summary>A direct child by name, active or not.</summary>
		public Transform Find(string name) => children.FirstOrDefault(c => !c.destroyed && c.name == name);

		public void Translate(Vector3 translation) => Translate(translation, Space.Self);
		public void Translate(Vector3 translation, Space relativeTo) =>
			position += relativeTo == Space.World ? translation : rotation * translation;
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			if (relativeTo == Space.Self) lrot = (lrot * Quaternion.Euler(eulers)).normalized;
			else rotation = Quaternion.Euler(eulers) * rotation;
		}
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d);
		}
	}
}
