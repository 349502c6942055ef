// Stand-in for Unity's engine (UnityEngine, 4.x API): the objects and components that the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here, and any other Object throws
			// InvalidCastException, while Unity's Instantiate also clones components and assets.
			var source = (GameObject)original;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag, self = source.self };
			clone.components.Clear();
			clone.components.AddRange(source.components.Select(c => c.CopyTo(clone)));
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		/// <summary>
		/// Removal is immediate and anything but a GameObject is ignored; Unity destroys at the end
		/// of the frame and also removes a component passed to it.
		/// </summary>
		public static void Destroy(Object obj) => (obj as GameObject)?.Remove();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool self = true, alive;
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool live)
		{
			this.name = name;
			AddComponent<Transform>();
			alive = live;
			if (live) Engine.scene.Add(this);
		}

		public bool active
		{
			get => alive && self;
			set
			{
				var was = active;
				self = value;
				if (was && !value) Engine.Drop(this);
				if (!was && active) foreach (var b in Behaviours.Where(b => b.started)) Engine.Send(b, "OnEnable");
			}
		}

		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public GUIText guiText => GetComponent<GUIText>();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		internal T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		internal List<MonoBehaviour> Behaviours => components.OfType<MonoBehaviour>().ToList();

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.active && g.name == name);

		/// <summary>
		/// A message with no receiver is dropped silently; Unity's default RequireReceiver logs an
		/// error.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			if (alive) foreach (var b in Behaviours) Engine.Send(b, methodName, value);
		}

		internal void Remove()
		{
			alive = false;
			Engine.scene.Remove(this);
			Engine.Drop(this);
		}
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider collider => gameObject.collider;
		public GUIText guiText => gameObject.guiText;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		internal virtual Component CopyTo(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Start(this, routine);
		public void StartCoroutine(string methodName) => Engine.Send(this, methodName);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => StartCoroutine(Repeat(methodName, Time.now + time, repeatRate));

		IEnumerator Repeat(string methodName, double next, float repeatRate)
		{
			for (; ; next += repeatRate)
			{
				yield return new WaitForSeconds((float)(next - Time.now));
				Engine.Send(this, methodName);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public void Translate(Vector3 translation) => position = position + translation;
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override Component CopyTo(GameObject owner)
		{
			var copy = (Renderer)base.CopyTo(owner);
			copy.material = new Material { mainTexture = material.mainTexture, mainTextureOffset = material.mainTextureOffset };
			return copy;
		}
	}

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// Width and height are ignored, while Unity's Texture2D keeps them.
		/// </summary>
		public Texture2D(int width, int height) { }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop; in Unity it turns false once a non-looping clip ends.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
			Engine.sounds.Add((this, clip));
		}

		public void PlayOneShot(AudioClip clip) => Engine.sounds.Add((this, clip));
		public void Stop() => isPlaying = false;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collision
	{
		public Vector3 relativeVelocity;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour { }

	public class GUISkin : Object { }

	public class Camera : Behaviour
	{
		public static Camera main => Engine.scene.Where(g => g.active && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>
		/// Screen x and y are used as world x and y with a ray straight along +z, unlike Unity,
		/// which projects through the camera.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) => new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
