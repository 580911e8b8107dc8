// Stand-in for the Unity engine (not on these machines): time, input, the application and screen,
// PlayerPrefs and the phone's Java side. Input is what the player or a test sets for one frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }

		public static float timeScale = 1f;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;

		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition;

		public static bool mouseButtonDown;

		public static bool mouseButton;

		public static bool mouseButtonUp;

		public static KeyCode keyUp;

		public static readonly List<Touch> touches = new List<Touch>();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseButtonDown;
		}

		/// <summary>
		/// Only button 0 ever reports here. Unity also reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseButton;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseButtonUp;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return keyUp == key;
		}

		internal static void Clear()
		{
			mouseButtonDown = mouseButton = mouseButtonUp = false;
			keyUp = KeyCode.None;
			touches.Clear();
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public enum ScreenOrientation
	{
		LandscapeLeft
	}

	/// <summary>
	/// Width and height are plain fields that the player sets. In Unity they are read-only and
	/// follow the display.
	/// </summary>
	public static class Screen
	{
		public static int width;

		public static int height;

		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		public static RuntimePlatform platform;

		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get; internal set; }

		/// <summary>Carried out at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(Engine.scenes[index]);
		}

		/// <summary>
		/// Only writes the address. Unity would open it.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		/// <summary>
		/// Only writes Quit. The Unity player would close.
		/// </summary>
		public static void Quit()
		{
			Console.WriteLine("Quit");
		}
	}

	/// <summary>Kept in PlayerPrefs.txt (key=value lines) in the working folder: read at first use, written on each change.</summary>
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";

		private static Dictionary<string, int> values;

		private static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					foreach (string line in File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
					{
						string[] pair = line.Split('=');
						values[pair[0]] = int.Parse(pair[1]);
					}
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			Values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		private static void Save()
		{
			File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	/// <summary>The phone's Java side: a call writes "class method", no more.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void Call(string methodName)
		{
			Console.WriteLine(className + " " + methodName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T CallStatic<T>(string methodName) where T : AndroidJavaObject
		{
			Call(methodName);
			return (T)new AndroidJavaObject(className);
		}
	}
}
