// Stand-in for NGUI's tweens (global namespace): UITweener, TweenPosition, TweenScale,
// TweenRotation and EventDelegate.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();
}

/// <summary>
/// Once enabled it starts at from after its delay. Once ends at to, disables itself and calls its
/// finished callbacks; Loop restarts; PingPong goes back and forth; PlayReverse runs it back to
/// from.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		BounceIn
	}

	public enum Style
	{
		Once,
		Loop,
		PingPong
	}

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float delay;
	public float duration = 1f;

	readonly List<EventDelegate.Callback> onFinished = new List<EventDelegate.Callback>();
	float factor;
	int direction = 1;
	bool running;
	double startAt;

	public void AddOnFinished(EventDelegate.Callback callback)
	{
		onFinished.Add(callback);
	}

	public void PlayReverse()
	{
		direction = -1;
		enabled = true;
	}

	internal override void OnTurnedOn()
	{
		running = false;
	}

	void Update()
	{
		// The start time is taken at the first frame, so a delay set just after enabling counts.
		if (!running)
		{
			running = true;
			startAt = Engine.time + delay;
		}
		if (Engine.time + 1e-6 < startAt)
		{
			return;
		}
		factor += duration > 0 ? direction * Time.deltaTime / duration : direction;
		if (style == Style.Loop && factor > 1)
		{
			factor -= (float)Math.Floor(factor);
		}
		else if (style == Style.PingPong && (factor > 1 || factor < 0))
		{
			factor = factor > 1 ? 2 - factor : -factor;
			direction = -direction;
		}
		else if (style == Style.Once && (factor >= 1 || factor <= 0))
		{
			factor = Math.Clamp(factor, 0f, 1f);
			Apply(Shape(factor));
			enabled = false;
			foreach (EventDelegate.Callback callback in onFinished.ToArray())
			{
				callback();
			}
			return;
		}
		Apply(Shape(factor));
	}

	float Shape(float f)
	{
		return method == Method.BounceIn ? 1 - Bounce(1 - f) : f;
	}

	/// <summary>
	/// Falls to 1 and bounces three times, each bounce lower.
	/// </summary>
	static float Bounce(float f)
	{
		if (f < 1 / 2.75f)
		{
			return 7.5625f * f * f;
		}
		if (f < 2 / 2.75f)
		{
			f -= 1.5f / 2.75f;
			return 7.5625f * f * f + 0.75f;
		}
		if (f < 2.5f / 2.75f)
		{
			f -= 2.25f / 2.75f;
			return 7.5625f * f * f + 0.9375f;
		}
		f -= 2.625f / 2.75f;
		return 7.5625f * f * f + 0.984375f;
	}

	protected abstract void Apply(float f);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Apply(float f)
	{
		transform.localPosition = Vector3.Lerp(from, to, f);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1, 1, 1), to = new Vector3(1, 1, 1);

	protected override void Apply(float f)
	{
		transform.localScale = Vector3.Lerp(from, to, f);
	}
}

/// <summary>
/// Sets the Euler angles between from and to.
/// </summary>
public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void Apply(float f)
	{
		transform.localRotation = Quaternion.Euler(from.x + (to.x - from.x) * f, from.y + (to.y - from.y) * f, from.z + (to.z - from.z) * f);
	}
}
