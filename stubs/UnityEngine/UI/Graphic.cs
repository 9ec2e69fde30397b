// Stand-in for UnityEngine.UI's graphics and toggle: they keep and report what is set; nothing is
// drawn.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	[RequireComponent (typeof (RectTransform))]
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;

		public RectTransform rectTransform { get { return transform as RectTransform; } }
	}

	public class Image : Graphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }

		public Sprite sprite;
		public Type type;
		public float fillAmount = 1f;

		/// <summary>
		/// A blank placeholder sprite has no size of its own, so the rect keeps its size.
		/// </summary>
		public void SetNativeSize () { }
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Toggle : Selectable
	{
		[Serializable]
		public class ToggleEvent : UnityEvent<bool> { }

		public ToggleEvent onValueChanged = new ToggleEvent ();
		bool m_IsOn;

		public bool isOn {
			get { return m_IsOn; }
			set {
				if (m_IsOn == value)
					return;
				m_IsOn = value;
				onValueChanged.Invoke (value);
			}
		}
	}
}
