// Stand-in for iTween (global namespace): Hash and MoveTo, moving an object in a straight line.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 start, target;
	float seconds, wait, elapsed;
	bool local, moving;

	/// <summary>
	/// Pairs the arguments up as key, value, key, value.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	/// <summary>
	/// Moves the object from where it is to "position" over "time" seconds after "delay": its
	/// localPosition when "islocal" is true, else its position. Keys in any case; numbers int,
	/// double or float; other keys are ignored.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween move = target.AddComponent<iTween>();
		move.target = (Vector3)Value(args, "position", new Vector3(0, 0, 0));
		move.seconds = Convert.ToSingle(Value(args, "time", 1f));
		move.wait = Convert.ToSingle(Value(args, "delay", 0f));
		move.local = Convert.ToBoolean(Value(args, "islocal", false));
	}

	static object Value(Hashtable args, string key, object fallback)
	{
		foreach (DictionaryEntry entry in args)
		{
			if (string.Equals(entry.Key.ToString(), key, StringComparison.OrdinalIgnoreCase))
			{
				return entry.Value;
			}
		}
		return fallback;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed + 1e-6 < wait)
		{
			return;
		}
		if (!moving)
		{
			moving = true;
			elapsed = wait;
			start = local ? transform.localPosition : transform.position;
		}
		float f = seconds > 0 ? Math.Min(1, (elapsed - wait) / seconds) : 1;
		Vector3 now = Vector3.Lerp(start, target, f);
		if (local)
		{
			transform.localPosition = now;
		}
		else
		{
			transform.position = now;
		}
		if (f >= 1)
		{
			Destroy(this);
		}
	}
}
