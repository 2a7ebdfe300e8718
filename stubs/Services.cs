// Stand-in for Unity's engine services (UnityEngine): Time, Random, Input, Camera, PlayerPrefs,
// Application, Resources, audio, particles and the 2D collider. No art or sound exists here: a
// loaded sprite or clip is a blank placeholder carrying its name, and audio writes log lines.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime
		{
			get { return Engine.FrameTime; }
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>
		/// An int from min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}

		/// <summary>
		/// Seeds the generator, so that a run repeats.
		/// </summary>
		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}
	}

	public static class Input
	{
		/// <summary>
		/// The pointer, which the host sets.
		/// </summary>
		public static Vector3 mousePosition { get; set; }
	}

	/// <summary>
	/// One world unit a pixel: a screen point comes back as it went in.
	/// </summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	/// <summary>
	/// Kept as key=value lines in a small text file, so that a restarted game keeps its settings.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string path = "playerprefs.txt";

		public static int GetInt(string key)
		{
			return Read().TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(path, lines);
		}

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> values = new Dictionary<string, int>();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					int split = line.IndexOf('=');
					if (split > 0 && int.TryParse(line.Substring(split + 1), out int value))
					{
						values[line.Substring(0, split)] = value;
					}
				}
			}
			return values;
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		/// <summary>
		/// A desktop player unless a test says otherwise.
		/// </summary>
		public static RuntimePlatform platform { get; set; }

		/// <summary>
		/// At the end of the frame every object not kept by DontDestroyOnLoad is destroyed and the
		/// host's builder for that scene is called.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.RequestLoad(name);
		}

		public static void OpenURL(string url)
		{
			Engine.Write("url: " + url);
		}
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new()
		{
			return new T { name = path };
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Engine.Write("music: play " + name);
		}

		public void Pause()
		{
			Engine.Write("music: pause " + name);
		}

		public void Stop()
		{
			Engine.Write("music: stop " + name);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Engine.Write("sound: " + clip.name);
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission;

		public void Play(bool withChildren)
		{
			Engine.Write("particles: " + name);
		}
	}

	/// <summary>
	/// A circle of that radius around the object's world position.
	/// </summary>
	public class Collider2D : Behaviour
	{
		public float radius;
	}
}
