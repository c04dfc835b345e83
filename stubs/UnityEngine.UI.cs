// Stand-in for Unity's UI: a slider's value and a button that the host clicks.
using System;

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		float current;
		public float value { get => current; set => current = Math.Clamp(value, 0f, 1f); }
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		/// <summary>What a click runs; the host's scene table sets it.</summary>
		public Action onClick;
	}
}
