// Stand-in for the Unity engine (not on these machines): objects, components, the loaded scene
// and the frame loop that Unity runs. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o)
		{
			return o != null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(Tuple.Create(this, methodName, Time.time + time));
		}

		/// <summary>
		/// Calls a message such as Start by name, private too. Like Unity, an exception in a script
		/// is written out and the frame goes on.
		/// </summary>
		internal void Call(string method)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public Transform transform;

		private readonly List<Component> components = new List<Component>();

		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
			{
				Engine.behaviours.Add(component as MonoBehaviour);
			}
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.OfType<T>().ToArray();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}
	}

	/// <summary>
	/// Keeps no rotation: LookAt only records the direction to the target in forward.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 forward { get; private set; } = new Vector3(0f, 0f, 1f);

		private Transform parentTransform;

		private readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); } }

		public Vector3 position { get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); } }

		public void Translate(Vector3 translation)
		{
			localPosition = localPosition + translation;
		}

		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			forward = direction * (1f / direction.magnitude);
		}
	}

	/// <summary>
	/// The stand-in's own scene and frame loop, the part the Unity player runs: the player sets the
	/// scene list and the builder that makes each scene, then runs one frame a call.
	/// </summary>
	public static class Engine
	{
		public static string[] scenes;

		public static Action<string> builder;

		/// <summary>How many scenes have been loaded, so a caller can tell that a frame loaded one.</summary>
		public static int loads;

		public static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		internal static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();

		internal static string pending;

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (!b.awoken && b.gameObject.activeInHierarchy)
				{
					b.awoken = true;
					b.Call("Awake");
				}
			}
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					b.Call("Start");
				}
			}
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.Call("Update");
				}
			}
			var due = invokes.Where(i => i.Item3 <= Time.time).ToList();
			invokes.RemoveAll(due.Contains);
			due.ForEach(i => i.Item1.Call(i.Item2));
			Input.Clear();
			if (pending != null)
			{
				Load();
			}
		}

		private static void Load()
		{
			string name = pending;
			pending = null;
			objects.Clear();
			behaviours.Clear();
			invokes.Clear();
			Application.loadedLevel = Array.IndexOf(scenes, name);
			Application.loadedLevelName = name;
			builder(name);
			loads++;
			Console.WriteLine("LoadLevel " + name);
		}
	}
}
