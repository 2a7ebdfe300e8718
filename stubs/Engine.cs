// Stand-in for the Unity player loop (UnityEngine): runs the frames, loads scenes through builders
// that the host registers, sends messages to scripts and writes every log line to one writer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		const double Slack = 1e-6;

		/// <summary>
		/// Where every log line goes: print(), scene, sound, music, particles, url and ad lines.
		/// </summary>
		public static TextWriter Log = Console.Out;

		internal static readonly List<Transform> roots = new List<Transform>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Call> calls = new List<Call>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static string nextLevel;
		static long frame;

		class Routine
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator body;
			public double resume;
		}

		class Call
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float repeat;
			public bool cancelled;
		}

		/// <summary>
		/// Game time in seconds since the last Reset.
		/// </summary>
		internal static double time
		{
			get { return frame * (double)FrameTime; }
		}

		/// <summary>
		/// Application.LoadLevel(name) calls this builder at the end of the frame.
		/// </summary>
		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// A fresh engine, as at the start of the program: no objects, time 0, no ads requested.
		/// </summary>
		public static void Reset()
		{
			foreach (Transform root in roots.ToArray())
			{
				Remove(root.gameObject);
			}
			doomed.Clear();
			routines.Clear();
			calls.Clear();
			touching.Clear();
			nextLevel = null;
			frame = 0;
			Input.mousePosition = new Vector3(0, 0, 0);
			Application.platform = RuntimePlatform.LinuxPlayer;
			AdFill.Clear();
			GssAdSdk.TenlogixAds.tenlogixAdsSdk_initialized = false;
		}

		/// <summary>
		/// One frame: Start pending scripts, triggers, the host's input, Update, coroutines whose
		/// wait is over, invokes that are due, LateUpdate, then the end of the frame (destroys,
		/// then a level load).
		/// </summary>
		public static void Step(Action input = null)
		{
			frame++;
			foreach (MonoBehaviour script in Active<MonoBehaviour>())
			{
				if (!script.started && script.enabled && Alive(script))
				{
					script.started = true;
					Run(script, "Start");
				}
			}
			Triggers();
			if (input != null)
			{
				try
				{
					input();
				}
				catch (Exception e)
				{
					Report(e);
				}
			}
			foreach (MonoBehaviour script in Active<MonoBehaviour>())
			{
				if (script.started && script.enabled && Alive(script))
				{
					Run(script, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (!Alive(routine.owner))
				{
					routines.Remove(routine);
				}
				else if (routine.resume <= time + Slack)
				{
					Advance(routine);
				}
			}
			foreach (Call call in calls.OrderBy(c => c.due).ToArray())
			{
				if (call.cancelled || call.owner.destroyed || call.due > time + Slack)
				{
					continue;
				}
				if (call.repeat > 0)
				{
					call.due += call.repeat;
				}
				else
				{
					calls.Remove(call);
				}
				Run(call.owner, call.method);
			}
			foreach (MonoBehaviour script in Active<MonoBehaviour>())
			{
				if (script.started && script.enabled && Alive(script))
				{
					Run(script, "LateUpdate");
				}
			}
			EndOfFrame();
		}

		/// <summary>
		/// Runs the game for that many seconds of frames.
		/// </summary>
		public static void Run(float seconds)
		{
			long frames = (long)Math.Round(seconds / FrameTime);
			for (long i = 0; i < frames; i++)
			{
				Step();
			}
		}

		/// <summary>
		/// Calls the method of that name, if it has one, on every script of the object.
		/// </summary>
		public static void SendMessage(GameObject obj, string method, params object[] args)
		{
			foreach (Component component in obj.components.ToArray())
			{
				if (component is MonoBehaviour script && !script.destroyed)
				{
					Run(script, method, args);
				}
			}
		}

		/// <summary>
		/// The first object of that name, in creation order and depth first; inactive ones too
		/// when asked.
		/// </summary>
		public static GameObject Find(string name, bool includeInactive)
		{
			foreach (Transform root in roots)
			{
				GameObject found = Search(root, name, includeInactive);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Every object in the scene, inactive ones included.
		/// </summary>
		public static List<GameObject> Objects()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (Transform root in roots)
			{
				Collect(root, all);
			}
			return all;
		}

		public static void Write(string line)
		{
			Log.WriteLine(line);
		}

		internal static void RequestLoad(string name)
		{
			nextLevel = name;
		}

		internal static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null))
			{
				doomed.Add(obj);
			}
		}

		internal static void Keep(Object obj)
		{
			Transform root = obj is GameObject go ? go.transform : ((Component)obj).transform;
			while (root.parent != null)
			{
				root = root.parent;
			}
			root.gameObject.kept = true;
		}

		internal static void Awaken(Component component)
		{
			if (component is MonoBehaviour script && !script.awoken)
			{
				script.awoken = true;
				Run(script, "Awake");
			}
		}

		internal static void Awaken(GameObject obj)
		{
			foreach (Component component in obj.components.ToArray())
			{
				Awaken(component);
			}
			foreach (Transform child in obj.transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					Awaken(child.gameObject);
				}
			}
		}

		internal static void StartRoutine(MonoBehaviour owner, string method, params object[] args)
		{
			IEnumerator body = Run(owner, method, args) as IEnumerator;
			if (body != null)
			{
				Routine routine = new Routine { owner = owner, method = method, body = body };
				routines.Add(routine);
				Advance(routine);
			}
		}

		internal static void StopRoutines(MonoBehaviour owner, string method)
		{
			routines.RemoveAll(r => ReferenceEquals(r.owner, owner) && r.method == method);
		}

		internal static void Schedule(MonoBehaviour owner, string method, float delay, float repeat)
		{
			calls.Add(new Call { owner = owner, method = method, due = time + delay, repeat = repeat });
		}

		internal static void Cancel(MonoBehaviour owner, string method)
		{
			foreach (Call call in calls)
			{
				if (ReferenceEquals(call.owner, owner) && call.method == method)
				{
					call.cancelled = true;
				}
			}
			calls.RemoveAll(c => c.cancelled);
		}

		static void Advance(Routine routine)
		{
			bool more;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
				more = false;
			}
			if (!more)
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resume = time + (wait == null ? FrameTime / 2 : wait.seconds);
		}

		/// <summary>
		/// Calls a method of a script by name, whatever its visibility, as Unity does for its
		/// messages. An exception is written to the log and the game goes on.
		/// </summary>
		static object Run(MonoBehaviour script, string name, params object[] args)
		{
			MethodInfo method = Lookup(script.GetType(), name);
			if (method == null)
			{
				return null;
			}
			object[] given = method.GetParameters().Length == 0 ? null : args;
			try
			{
				return method.Invoke(script, given);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
				return null;
			}
		}

		static MethodInfo Lookup(Type type, string name)
		{
			string key = type.FullName + "." + name;
			if (!methods.TryGetValue(key, out MethodInfo found))
			{
				for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name);
				}
				methods[key] = found;
			}
			return found;
		}

		static void Report(Exception e)
		{
			Write("exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim());
		}

		static bool Alive(MonoBehaviour script)
		{
			return !script.destroyed && script.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Components of that type on objects active in the hierarchy, as a list taken now.
		/// </summary>
		static List<T> Active<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject obj in Objects())
			{
				if (obj.activeInHierarchy)
				{
					found.AddRange(obj.components.OfType<T>());
				}
			}
			return found;
		}

		/// <summary>
		/// Two colliders closer than the sum of their radii that were not the frame before send
		/// OnTriggerEnter2D to the scripts on both objects.
		/// </summary>
		static void Triggers()
		{
			List<Collider2D> colliders = Active<Collider2D>().Where(c => c.enabled).ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					Vector3 pa = a.transform.position, pb = b.transform.position;
					double distance = Math.Sqrt((pa.x - pb.x) * (pa.x - pb.x) + (pa.y - pb.y) * (pa.y - pb.y));
					if (distance < a.radius + b.radius)
					{
						(Collider2D, Collider2D) pair = a.id < b.id ? (a, b) : (b, a);
						now.Add(pair);
						if (!touching.Contains(pair))
						{
							entered.Add(pair);
						}
					}
				}
			}
			touching = now;
			foreach ((Collider2D a, Collider2D b) in entered)
			{
				SendMessage(a.gameObject, "OnTriggerEnter2D", b);
				SendMessage(b.gameObject, "OnTriggerEnter2D", a);
			}
		}

		static void EndOfFrame()
		{
			foreach (Object obj in doomed.ToArray())
			{
				Remove(obj);
			}
			doomed.Clear();
			if (nextLevel != null)
			{
				string level = nextLevel;
				nextLevel = null;
				foreach (Transform root in roots.ToArray())
				{
					if (!root.gameObject.kept)
					{
						Remove(root.gameObject);
					}
				}
				touching.Clear();
				Write("scene: " + level);
				if (scenes.TryGetValue(level, out Action build))
				{
					build();
				}
			}
			routines.RemoveAll(r => r.owner.destroyed);
			calls.RemoveAll(c => c.owner.destroyed);
		}

		static void Remove(Object obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			if (obj is Component component)
			{
				component.destroyed = true;
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject go = (GameObject)obj;
			go.transform.Siblings.Remove(go.transform);
			foreach (GameObject part in Objects(go))
			{
				part.destroyed = true;
				foreach (Component c in part.components)
				{
					c.destroyed = true;
				}
			}
		}

		static List<GameObject> Objects(GameObject top)
		{
			List<GameObject> all = new List<GameObject>();
			Collect(top.transform, all);
			return all;
		}

		static void Collect(Transform t, List<GameObject> all)
		{
			all.Add(t.gameObject);
			foreach (Transform child in t.children)
			{
				Collect(child, all);
			}
		}

		static GameObject Search(Transform t, string name, bool includeInactive)
		{
			if (!includeInactive && !t.gameObject.activeSelf)
			{
				return null;
			}
			if (t.gameObject.name == name)
			{
				return t.gameObject;
			}
			foreach (Transform child in t.children)
			{
				GameObject found = Search(child, name, includeInactive);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}
