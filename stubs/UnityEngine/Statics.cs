// Stand-in for Unity's engine (UnityEngine, 4.x API): time, input, levels, preferences, GUI, physics and values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;
		public static float time => (float)now;
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Equal to deltaTime here; Unity smooths it over recent frames.
		/// </summary>
		public static float smoothDeltaTime => deltaTime;
	}

	public enum KeyCode { None, Escape = 27 }

	public static class Input
	{
		internal static bool click;
		internal static KeyCode key;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) => button == 0 && click;
		public static bool GetKeyDown(KeyCode key) => key == Input.key;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>Host side: the last address OpenURL was given, and whether Quit was called.</summary>
		public static string openedURL { get; internal set; }
		public static bool quitCalled { get; internal set; }

		/// <summary>
		/// The scene is cleared at once and nothing is loaded; Unity loads the level's scene at the
		/// end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			(loadedLevel, loadedLevelName) = (index, null);
			Engine.Clear();
		}

		public static void LoadLevel(string name)
		{
			(loadedLevel, loadedLevelName) = (-1, name);
			Engine.Clear();
		}

		public static void Quit() => quitCalled = true;
		public static void OpenURL(string url) => openedURL = url;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only; Unity saves them on the device.
		/// </summary>
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class GUI
	{
		public static GUISkin skin;
		/// <summary>Host side: what the last OnGUI pass drew, a string or a texture each.</summary>
		public static readonly List<(Rect position, object content)> drawn = new List<(Rect, object)>();
		public static void Label(Rect position, string text) => drawn.Add((position, text));
		public static void DrawTexture(Rect position, Texture image) => drawn.Add((position, image));
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		public static int Range(int min, int max) => source.Next(min, max);
	}

	public static class Physics
	{
		/// <summary>
		/// Ignores the ray's direction and collider shapes: it hits the active collider whose box,
		/// sized by localScale, holds the origin's x and y, lowest z first. Unity casts along the
		/// direction.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			var hit = Engine.scene
				.Where(g => g.active && g.collider != null && Holds(g.transform.position.x, g.transform.localScale.x, ray.origin.x) && Holds(g.transform.position.y, g.transform.localScale.y, ray.origin.y))
				.OrderBy(g => g.transform.position.z).FirstOrDefault();
			hitInfo = new RaycastHit { transform = hit?.transform };
			return hit != null;
		}

		static bool Holds(float centre, float size, float point) => Math.Abs(point - centre) <= size / 2;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
