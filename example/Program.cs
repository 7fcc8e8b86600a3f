// The start: the engine's part and no more. It registers the scenes that a player passes through,
// loads "choosingplane", then runs the player's input, one command a line:
//   click OBJECT METHOD   what a UI button does: the method on that object, by SendMessage,
//                         refused where the object's Button is not interactable
//   tilt X                the device's sideways tilt
//   wait SECONDS          frames of 1/60 s
//   show                  the loaded scene and every active Text and Slider
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static void Main()
	{
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Engine.Load("choosingplane");
		Engine.Step(1 / 60f);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			switch (words[0])
			{
				case "click" when words.Length == 3:
					GameObject target = GameObject.Find(words[1]);
					if (!target) Console.WriteLine($"no active object {words[1]}");
					else if (target.GetComponent<Button>() is Button button && !button.interactable)
						Console.WriteLine($"{words[1]} is not interactable");
					else target.SendMessage(words[2]);
					break;
				case "tilt" when words.Length == 2:
					Input.acceleration = new Vector3(float.Parse(words[1]), 0, 0);
					break;
				case "wait" when words.Length == 2:
					for (int i = 0; i < Math.Round(float.Parse(words[1]) * 60); i++) Engine.Step(1 / 60f);
					break;
				case "show":
					Show();
					break;
				default:
					Console.WriteLine("commands: click OBJECT METHOD, tilt X, wait SECONDS, show");
					break;
			}
		}
	}

	static void Show()
	{
		Console.WriteLine($"scene {Application.loadedLevelName}");
		foreach (Behaviour part in UnityEngine.Object.FindObjectsOfType<Behaviour>())
		{
			if (part is Text text) Console.WriteLine($"  {text.name}: {text.text}");
			if (part is Slider slider) Console.WriteLine($"  {slider.name}: {slider.value:0.##} ({slider.minValue:0.##} to {slider.maxValue:0.##})");
		}
	}
}
