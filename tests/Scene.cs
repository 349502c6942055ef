using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its scene on an empty engine, wired as Unity's inspector would.</summary>
public abstract class Scene
{
	protected Scene() => Engine.Reset();

	protected static int Score => PlayerPrefs.GetInt("currentscore");

	/// <summary>A live object with an AudioSource and a Collider, holding the script.</summary>
	protected static T Add<T>(string name) where T : Component, new()
	{
		var owner = new GameObject(name);
		owner.AddComponent<AudioSource>();
		owner.AddComponent<Collider>();
		return owner.AddComponent<T>();
	}

	/// <summary>Fills each empty GameObject field with a live object named after it.</summary>
	protected static T Wire<T>(T script) where T : Component
	{
		foreach (var field in typeof(T).GetFields())
			if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null) field.SetValue(script, new GameObject(field.Name));
		return script;
	}

	protected static GameObject Off(string name) => new GameObject(name) { active = false };

	protected static GameObject WithRenderer(string name) => new GameObject(name).AddComponent<Renderer>().gameObject;

	protected static AudioClip Clip(string name) => new AudioClip(name, 1);

	protected static bool Played(Component source, AudioClip clip) => Engine.sounds.Contains((source.audio, clip));

	protected static GameObject Clone(string name) => GameObject.Find(name + "(Clone)");

	/// <summary>The object named "Player", with Game5_Player and hunger_bar wired to its objects.</summary>
	protected static hunger_bar Player()
	{
		var player = new GameObject("Player");
		player.AddComponent<Game5_Player>();
		var bar = player.AddComponent<hunger_bar>();
		(bar.fire, bar.warninglight, bar.keepitup, bar.full, bar.fullflash) = (Off("fire"), Off("warninglight"), Off("keepitup"), new GameObject("full"), Off("fullflash"));
		(bar.BarBorder, bar.Bar) = (new Texture2D(508, 28), new Texture2D(500, 20));
		return bar;
	}

	/// <summary>An animal (or any tag) reaching the script's object as a physics contact would.</summary>
	protected static GameObject Touch(Component target, string tag, string message = "OnTriggerEnter")
	{
		var animal = new GameObject(tag) { tag = tag };
		target.gameObject.SendMessage(message, animal.AddComponent<Collider>());
		return animal;
	}
}
