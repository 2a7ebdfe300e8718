using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads the title screen, knows what a click or a drag on an object calls
/// (Scenes.cs wires it as each scene is built), runs the frames and takes the typed commands.
/// </summary>
public class Game
{
	internal readonly Dictionary<GameObject, Action> clicks = new Dictionary<GameObject, Action>();
	internal readonly HashSet<GameObject> tools = new HashSet<GameObject>();
	internal TouchTools touchTools;
	RectTransform pressed;

	public Game(TextWriter log, int? seed = null)
	{
		Engine.Reset();
		Engine.Log = log;
		if (seed.HasValue)
		{
			UnityEngine.Random.InitState(seed.Value);
		}
		Scenes.Register(this);
		Application.LoadLevel("Splash");
		Engine.Step();
	}

	/// <summary>
	/// Presses the object in one frame: its wired handlers run, unless its Button is not
	/// interactable.
	/// </summary>
	public void Click(string name)
	{
		GameObject obj = Named(name, false);
		if (obj == null)
		{
			return;
		}
		Button button = obj.GetComponent<Button>();
		if (clicks.TryGetValue(obj, out Action handler) && (button == null || button.interactable))
		{
			Engine.Step(handler);
		}
		else
		{
			Engine.Step();
		}
	}

	/// <summary>
	/// Presses a tool button, moves the pointer onto the target and back to the button that many
	/// times, a frame each, then releases it.
	/// </summary>
	public void Drag(string tool, string target, int times = 1)
	{
		GameObject goal = Named(target, false);
		if (goal == null || !Press(tool))
		{
			return;
		}
		Vector3 start = pressed.position;
		for (int i = 0; i < times; i++)
		{
			Move(goal.transform.position);
			Move(start);
		}
		Release();
	}

	/// <summary>
	/// Puts the pointer down on a tool button (TouchTools.BeginDrag) in one frame.
	/// </summary>
	public bool Press(string tool)
	{
		GameObject button = Named(tool, false);
		if (button == null)
		{
			return false;
		}
		if (!tools.Contains(button))
		{
			Engine.Write(tool + " is not a tool button");
			return false;
		}
		pressed = (RectTransform)button.transform;
		Input.mousePosition = pressed.position;
		Engine.Step(() => touchTools.BeginDrag(pressed));
		return true;
	}

	/// <summary>
	/// Moves the pressed pointer there (TouchTools.Drag) in one frame.
	/// </summary>
	public void Move(Vector3 to)
	{
		Input.mousePosition = to;
		Engine.Step(() => touchTools.Drag(pressed));
	}

	/// <summary>
	/// Lifts the pointer (TouchTools.EndDeag) in one frame.
	/// </summary>
	public void Release()
	{
		Engine.Step(() => touchTools.EndDeag(pressed));
	}

	/// <summary>
	/// Pulls the syringe's handle: that many pointer moves, each lower than the last, a frame each.
	/// </summary>
	public void DragHandle(int moves)
	{
		GameObject handle = Named("handle", false);
		if (handle == null)
		{
			return;
		}
		Vector3 at = handle.transform.position;
		for (int i = 1; i <= moves; i++)
		{
			Input.mousePosition = new Vector3(at.x, at.y - i, 0);
			Engine.Step(() => touchTools.injectionFillingDrag((RectTransform)handle.transform));
		}
	}

	/// <summary>
	/// Holds the pointer on the object for that many frames: OnMouseDrag once a frame.
	/// </summary>
	public void Rub(string name, int frames)
	{
		GameObject obj = Named(name, false);
		if (obj == null)
		{
			return;
		}
		Input.mousePosition = obj.transform.position;
		for (int i = 0; i < frames; i++)
		{
			Engine.Step(() => Engine.SendMessage(obj, "OnMouseDrag"));
		}
	}

	public void Wait(float seconds)
	{
		Engine.Run(seconds);
	}

	/// <summary>
	/// One line on the object: active, position, scale, tag, and its Image, Text or Button.
	/// </summary>
	public string Show(string name)
	{
		GameObject obj = Named(name, true);
		if (obj == null)
		{
			return null;
		}
		Transform t = obj.transform;
		string line = string.Format(CultureInfo.InvariantCulture, "{0}: active {1}, position {2}, scale {3}, tag {4}",
			name, obj.activeInHierarchy, t.localPosition, t.localScale, obj.tag);
		Image image = obj.GetComponent<Image>();
		if (image != null)
		{
			line += string.Format(CultureInfo.InvariantCulture, ", image {0} enabled {1} alpha {2:0.###} fill {3:0.###}",
				image.sprite == null ? "none" : image.sprite.name, image.enabled, image.alpha, image.fillAmount);
		}
		Text text = obj.GetComponent<Text>();
		if (text != null)
		{
			line += ", text \"" + text.text + "\"";
		}
		Button button = obj.GetComponent<Button>();
		if (button != null)
		{
			line += ", interactable " + button.interactable;
		}
		Engine.Write(line);
		return line;
	}

	/// <summary>
	/// Every script gets OnApplicationQuit.
	/// </summary>
	public void Quit()
	{
		foreach (GameObject obj in Engine.Objects())
		{
			Engine.SendMessage(obj, "OnApplicationQuit");
		}
	}

	/// <summary>
	/// Runs one typed command; false after quit.
	/// </summary>
	public bool Run(string line)
	{
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return true;
		}
		string command = words[0];
		bool handle = command == "drag" && words.Length > 1 && words[1] == "handle";
		int count = Count(words, command == "rub" || handle ? 2 : 3);
		if (command == "quit" && words.Length == 1)
		{
			Quit();
			return false;
		}
		if (command == "click" && words.Length == 2)
		{
			Click(words[1]);
		}
		else if (handle && words.Length <= 3 && count > 0)
		{
			DragHandle(count);
		}
		else if (command == "drag" && (words.Length == 3 || words.Length == 4) && count > 0)
		{
			Drag(words[1], words[2], count);
		}
		else if (command == "rub" && words.Length == 3 && count > 0)
		{
			Rub(words[1], count);
		}
		else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			Wait(seconds);
		}
		else if (command == "show" && words.Length == 2)
		{
			Show(words[1]);
		}
		else
		{
			Engine.Write("unknown command: " + line.Trim());
		}
		return true;
	}

	static int Count(string[] words, int at)
	{
		if (words.Length <= at)
		{
			return 1;
		}
		return int.TryParse(words[at], out int count) ? count : -1;
	}

	GameObject Named(string name, bool includeInactive)
	{
		GameObject obj = GameObject.Find(name);
		if (obj == null && includeInactive)
		{
			obj = Engine.Find(name, true);
		}
		if (obj == null)
		{
			Engine.Write("no object named " + name);
		}
		return obj;
	}
}
