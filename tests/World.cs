using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty stand-in world at time 0, saved preferences of its own and a
/// fixed random seed, then builds in code the part of a scene that its job uses.
/// </summary>
public abstract class World
{
	protected World()
	{
		Engine.Reset();
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "flightgame-tests", "playerprefs.txt");
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.InitState(7);
		ConstantSpeed.speed = 150;
		keepDataForNextscene.passer = null;
		wayPoints.looker = false;
	}

	protected static GameObject Obj(string name, string tag = "Untagged", bool active = true)
	{
		var o = new GameObject(name) { tag = tag };
		o.SetActive(active);
		return o;
	}

	protected static GameObject Obj(string name, Vector3 position, string tag = "Untagged")
	{
		GameObject o = Obj(name, tag);
		o.transform.position = position;
		return o;
	}

	protected static T Add<T>(string name, string tag = "Untagged") where T : Component => Obj(name, tag).AddComponent<T>();

	/// <summary>A box collider of the given size on the object.</summary>
	protected static Collider Box(GameObject on, float size = 1, bool trigger = false)
	{
		Collider box = on.AddComponent<Collider>();
		box.size = new Vector3(size, size, size);
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// The script on a new object, with each empty reference that a scene would set (objects, sounds,
	/// texts, sliders, buttons, terrains) given a new object named after its field.
	/// </summary>
	protected static T Wired<T>(string name, string tag = "Untagged") where T : Component
	{
		T script = Add<T>(name, tag);
		foreach (FieldInfo f in typeof(T).GetFields().Where(f => !f.IsStatic && f.GetValue(script) == null))
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, Obj(f.Name));
			else if (typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(Transform) && f.FieldType != typeof(Rigidbody))
				f.SetValue(script, Obj(f.Name).AddComponent(f.FieldType));
		return script;
	}

	/// <summary>Runs frames of 1/60 s for the given real seconds.</summary>
	protected static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Step(1 / 60f);
	}
}
