// Stand-in for Unity's UI (UnityEngine.UI): Image, Text and Button, with nothing drawn. Also the
// UnityStandardAssets.CrossPlatformInput namespace, which src/ names but does not use.
using System;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1);
		public int fillOrigin;
		float fill = 1;
		float fadeFrom = 1, fadeTo = 1, fadeSeconds;
		double fadeStart;

		/// <summary>
		/// Clamped to 0..1.
		/// </summary>
		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Clamp(value, 0f, 1f); }
		}

		/// <summary>
		/// The alpha that CrossFadeAlpha has reached by now.
		/// </summary>
		public float alpha
		{
			get
			{
				double done = fadeSeconds <= 0 ? 1 : Math.Min(1, (Engine.time - fadeStart) / fadeSeconds);
				return (float)(fadeFrom + (fadeTo - fadeFrom) * done);
			}
		}

		/// <summary>
		/// Reaches the alpha over that many seconds, at once for 0.
		/// </summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			fadeFrom = this.alpha;
			fadeTo = alpha;
			fadeSeconds = duration;
			fadeStart = Engine.time;
		}
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
	}
}
