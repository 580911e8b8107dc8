// Stand-in for the Unity engine (not on these machines): maths, cameras, box-collider raycasts,
// renderers, resources, audio and animation. Nothing is drawn and no sound is made.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }

		public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }

		public float this[int index] { get { return index == 0 ? x : (index == 1 ? y : z); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Ray
	{
		public Vector3 origin;

		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	/// <summary>
	/// Orthographic, looking along +z: a screen point maps to the camera's position moved by its
	/// offset from the screen centre, orthographicSize world units to half the screen's height.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		private float unitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 offset = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0f) * unitsPerPixel;
			return new Ray(transform.position + offset, new Vector3(0f, 0f, 1f));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 offset = (position - transform.position) * (1f / unitsPerPixel);
			return new Vector3(offset.x + Screen.width / 2f, offset.y + Screen.height / 2f, position.z - transform.position.z);
		}
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled collider on an active object whose box (centre: its position, size:
		/// its scale down the parents) the ray meets within maxDistance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject o in Engine.objects)
			{
				Collider collider = o.GetComponent<Collider>();
				float distance;
				if (collider != null && collider.enabled && o.activeInHierarchy && Meets(ray, o.transform, out distance) && distance <= nearest)
				{
					nearest = distance;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}

		private static bool Meets(Ray ray, Transform box, out float distance)
		{
			float near = 0f, far = float.MaxValue;
			for (int axis = 0; axis < 3; axis++)
			{
				float half = Math.Abs(box.lossyScale[axis]) / 2f;
				float low = box.position[axis] - half - ray.origin[axis], high = box.position[axis] + half - ray.origin[axis];
				float d = ray.direction[axis];
				if (d == 0f)
				{
					if (low > 0f || high < 0f)
					{
						near = far + 1f;
					}
					continue;
				}
				near = Math.Max(near, Math.Min(low / d, high / d));
				far = Math.Min(far, Math.Max(low / d, high / d));
			}
			distance = near;
			return near <= far;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Material
	{
		public Color color = Color.white;

		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public static class Resources
	{
		/// <summary>A Texture or Sprite of that name when a file of that name is in Resources/ beside the program, else null.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder) || !Directory.GetFiles(folder, path + ".*").Any())
			{
				return null;
			}
			Object loaded = (Object)Activator.CreateInstance(systemTypeInstance);
			loaded.name = path;
			return loaded;
		}
	}

	/// <summary>A placeholder clip: a name and a length, no samples.</summary>
	public class AudioClip : Object
	{
		public float length;

		public AudioClip(string name, float seconds)
		{
			this.name = name;
			length = seconds;
		}
	}

	/// <summary>Writes "Play clip" instead of sounding, and counts as playing for the clip's length, or always when looping.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool loop;

		public bool playOnAwake;

		public float volume = 1f;

		private bool playing;

		private float startTime;

		public bool isPlaying { get { return playing && (loop || Time.time - startTime < clip.length); } }

		public void Play()
		{
			playing = true;
			startTime = Time.time;
			Console.WriteLine("Play " + clip.name);
		}

		public void Stop()
		{
			playing = false;
		}
	}

	/// <summary>Keeps the name of the animation last played.</summary>
	public class Animation : Behaviour
	{
		public string lastPlayed;

		public void Play(string animation)
		{
			lastPlayed = animation;
		}
	}
}
