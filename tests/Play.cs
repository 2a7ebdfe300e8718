using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The game's state is static, as in Unity: one game at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A new game on the title screen, run by the example host as the program runs it, with its log
/// kept for the test. The seed's first Random.Range(1, 3) picks the body part: 1 the face, 2 the
/// hand.
/// </summary>
class Play
{
	public const int Face = 1, Hand = 2;
	public static readonly string Prefs = Path.Combine(Path.GetTempPath(), "tattoo-game-tests.prefs");
	public readonly Game game;
	readonly StringWriter log = new StringWriter();

	public Play(int seed = Face, bool keepPrefs = false)
	{
		PlayerPrefs.path = Prefs;
		if (!keepPrefs)
		{
			File.Delete(Prefs);
		}
		StaticVariables.resetVariables();
		game = new Game(log, seed);
	}

	public string[] Lines
	{
		get { return log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries); }
	}

	public int Count(string line)
	{
		return Lines.Count(l => l == line);
	}

	/// <summary>
	/// The log lines written while the action ran.
	/// </summary>
	public string[] During(Action action)
	{
		int before = Lines.Length;
		action();
		return Lines.Skip(before).ToArray();
	}

	/// <summary>
	/// Runs frames for that long; true if the condition held at the end of any of them.
	/// </summary>
	public bool Seen(float seconds, Func<bool> condition)
	{
		bool seen = false;
		for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++)
		{
			Engine.Step();
			seen |= condition();
		}
		return seen;
	}

	public void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			game.Run(command);
		}
	}

	/// <summary>
	/// From the title screen to the first treatment stage, its tool row in place.
	/// </summary>
	public void ToGamePlay()
	{
		Run("wait 0.2", "click play", "wait 0.6", "click character1", "wait 0.1", "click next", "wait 3.6");
	}

	public static GameObject Obj(string name)
	{
		return Engine.Find(name, true);
	}

	public static Image Image(string name)
	{
		return Obj(name).GetComponent<Image>();
	}

	public static string Sprite(string name)
	{
		Sprite sprite = Image(name).sprite;
		return sprite == null ? null : sprite.name;
	}

	public static Vector3 At(string name)
	{
		return Obj(name).transform.localPosition;
	}

	/// <summary>
	/// The object stands within a hundredth of (x, y).
	/// </summary>
	public static void Near(float x, float y, Vector3 actual)
	{
		Xunit.Assert.True(Math.Abs(actual.x - x) < 0.01f && Math.Abs(actual.y - y) < 0.01f, "expected (" + x + ", " + y + "), was " + actual);
	}

	public static string Tag(string name)
	{
		return Obj(name).tag;
	}

	public static CollisionScript Tattoo()
	{
		return GameObject.Find("tattoo" + StaticVariables.randomBodyPart).GetComponent<CollisionScript>();
	}
}
