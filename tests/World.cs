using System;
using System.IO;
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
	}

	protected static GameObject Obj(string name, string tag = "Untagged", bool active = true)
	{
		var o = new GameObject(name) { tag = tag };
		o.SetActive(active);
		return o;
	}

	protected static T Add<T>(string name, string tag = "Untagged") where T : Component => Obj(name, tag).AddComponent<T>();

	protected static T Ui<T>(string name) where T : Component => Add<T>(name);

	/// <summary>Runs frames of 1/60 s for the given real seconds.</summary>
	protected static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Step(1 / 60f);
	}
}
