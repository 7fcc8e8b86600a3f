// Stand-in for the Unity engine's UI: the slider, text and button members that the scripts use.
namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		float min, max = 1, current;
		public float minValue { get => min; set { min = value; this.value = current; } }
		public float maxValue { get => max; set { max = value; this.value = current; } }
		/// <summary>Kept within minValue..maxValue.</summary>
		public float value { get => current; set => current = Mathf.Clamp(value, min, max); }
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
