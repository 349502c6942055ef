// Stand-in for Unity's engine: the host's side, what Unity's player and scene files do with a scene of these scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Runs a scene the way Unity's frame loop does: first messages, Update, due coroutines, OnGUI.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static long frame;

		/// <summary>Every clip played, with the source that played it (Play and PlayOneShot).</summary>
		public static readonly List<(AudioSource source, AudioClip clip)> sounds = new List<(AudioSource, AudioClip)>();
		public static IReadOnlyList<GameObject> objects => scene;

		public static void Reset()
		{
			Clear();
			routines.Clear();
			sounds.Clear();
			GUI.drawn.Clear();
			PlayerPrefs.values.Clear();
			(Time.now, Time.deltaTime, Time.timeScale, frame) = (0, 0, 1, 0);
			(Input.click, Input.key) = (false, KeyCode.None);
			(Application.loadedLevel, Application.loadedLevelName, Application.openedURL, Application.quitCalled) = (0, null, null, false);
		}

		/// <summary>A GameObject that is not in the scene, for a script's prefab field: only its clones are live.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);

		/// <summary>A click of mouse button 0 at a screen point, seen in the next frame only.</summary>
		public static void Click(float x, float y) => (Input.click, Input.mousePosition) = (true, new Vector3(x, y, 0));

		/// <summary>A key press, seen in the next frame only.</summary>
		public static void Press(KeyCode key) => Input.key = key;

		public static void Run(float seconds)
		{
			for (var i = 0; i < Math.Round(seconds / 0.02); i++) Step(0.02f);
		}

		public static void Step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;
			foreach (var b in Live().Where(b => !b.started))
			{
				b.started = true;
				foreach (var message in new[] { "Awake", "Main", "OnEnable", "Start" }) Send(b, message);
			}
			foreach (var b in Live().Where(b => b.started && b.enabled)) Send(b, "Update");
			foreach (var r in routines.ToList())
				if (r.frame < frame && Time.now + 1e-6 >= r.due && r.owner.gameObject.active) Resume(r);
			GUI.drawn.Clear();
			foreach (var b in Live().Where(b => b.started && b.enabled)) Send(b, "OnGUI");
			(Input.click, Input.key) = (false, KeyCode.None);
		}

		static IEnumerable<MonoBehaviour> Live() =>
			scene.Where(g => g.active).SelectMany(g => g.Behaviours).ToList().Where(b => b.gameObject.active);

		internal static void Send(MonoBehaviour b, string message, object value = null)
		{
			foreach (var method in b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				var count = method.GetParameters().Length;
				if (method.Name != message || count > (value == null ? 0 : 1)) continue;
				try
				{
					if (method.Invoke(b, count == 1 ? new[] { value } : null) is IEnumerator routine) Start(b, routine);
				}
				catch (TargetInvocationException e)
				{
					Console.Error.WriteLine(e.InnerException);
				}
			}
		}

		internal static void Start(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Resume(routine);
		}

		static void Resume(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
				{
					routines.Remove(r);
					return;
				}
				r.frame = frame;
				r.due = Time.now + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			}
			catch (Exception e)
			{
				routines.Remove(r);
				Console.Error.WriteLine(e);
			}
		}

		internal static void Drop(GameObject owner) => routines.RemoveAll(r => r.owner.gameObject == owner);

		internal static void Clear()
		{
			foreach (var g in scene.ToList()) g.Remove();
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public long frame;
			public double due;
		}
	}
}
