// Stand-in for the Unity engine's UI (UnityEngine.UI), which can't be had here: Text, Image and Button.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : Behaviour
	{
		Sprite over;

		public Sprite sprite { get; set; }

		// The sprite shown: the override where one is set, else the image's own.
		public Sprite overrideSprite
		{
			get => over ?? sprite;
			set => over = value;
		}
	}

	public class Button : Behaviour
	{
		internal readonly List<Action> listeners = new List<Action>();

		public bool interactable { get; set; } = true;

		public Image image => GetComponent<Image>();

		// A press: calls the click listeners in order; a disabled or non-interactable button does nothing.
		public bool Click()
		{
			// Unity's press also needs an active game object; this does not check.
			if (!enabled || !interactable)
			{
				return false;
			}
			foreach (var listener in listeners)
			{
				listener();
			}
			return true;
		}
	}
}
