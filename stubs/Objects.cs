// Stand-in for the Unity engine's object model (UnityEngine): Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform and RectTransform. The frame that drives them is in Engine.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int created;
		internal readonly int id = ++created;
		internal bool destroyed;
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// False for null and for an object whose Destroy has taken effect, as in Unity.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		/// <summary>
		/// Takes effect at the end of the frame; null is ignored.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			Engine.Keep(obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			activeSelf = true;
			RectTransform rect = new RectTransform();
			rect.gameObject = this;
			transform = rect;
			components.Add(rect);
			Engine.roots.Add(rect);
		}

		public string tag { get; set; }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (activeInHierarchy)
			{
				Engine.Awaken(this);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
			{
				Engine.Awaken(component);
			}
			return component;
		}

		/// <summary>
		/// The first component of that type or a subclass, a destroyed one included until the end
		/// of the frame.
		/// </summary>
		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		/// <summary>
		/// The first object of that name that is active in the hierarchy, else null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.Find(name, false);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool turnedOn = value && !isEnabled;
				isEnabled = value;
				if (turnedOn)
				{
					OnTurnedOn();
				}
			}
		}

		internal virtual void OnTurnedOn()
		{
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// Finds the IEnumerator method by name, whatever its visibility, and runs it to its first
		/// yield.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			Engine.StartRoutine(this, methodName);
		}

		public void StartCoroutine(string methodName, object value)
		{
			Engine.StartRoutine(this, methodName, value);
		}

		/// <summary>
		/// Ends every running coroutine of that name on this script.
		/// </summary>
		public void StopCoroutine(string methodName)
		{
			Engine.StopRoutines(this, methodName);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Schedule(this, methodName, time, repeatRate);
		}

		/// <summary>
		/// Cancels every pending call of that name on this script.
		/// </summary>
		public void CancelInvoke(string methodName)
		{
			Engine.Cancel(this, methodName);
		}

		public static void print(object message)
		{
			Engine.Write(message == null ? "Null" : message.ToString());
		}
	}

	/// <summary>
	/// World position is the parent's world position plus the local one; the parents' scale and
	/// rotation are ignored.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting it keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				Siblings.Remove(this);
				parentTransform = value;
				Siblings.Add(this);
				position = world;
			}
		}

		internal List<Transform> Siblings
		{
			get { return parentTransform == null ? Engine.roots : parentTransform.children; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>
		/// An index past the end is clamped to the last place.
		/// </summary>
		public void SetSiblingIndex(int index)
		{
			List<Transform> siblings = Siblings;
			siblings.Remove(this);
			siblings.Insert(Math.Min(index, siblings.Count), this);
		}

		public void SetAsLastSibling()
		{
			SetSiblingIndex(int.MaxValue);
		}
	}

	public class RectTransform : Transform
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
