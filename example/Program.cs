// The host's part, as Unity would play the game's scene: builds it, runs the frame loop, and delivers the spawned
// animals into the dragon's mouth as the physics would, then stops feeding until the hunger runs out.
using System;
using UnityEngine;

var player = new GameObject("Player");
player.AddComponent<Game5_Player>();
var bar = player.AddComponent<hunger_bar>();
(bar.fire, bar.warninglight, bar.keepitup, bar.full, bar.fullflash) = (Off("fire"), Off("warninglight"), Off("keepitup"), new GameObject("full"), Off("fullflash"));
(bar.BarBorder, bar.Bar) = (new Texture2D(508, 28), new Texture2D(500, 20));
new GameObject("score").AddComponent<reset_score_to_zero>();

var mouth = new GameObject("mouth");
mouth.AddComponent<AudioSource>();
mouth.AddComponent<Collider>().isTrigger = true;
var enemy = mouth.AddComponent<Game5_Enemy>();
(enemy.score, enemy.audioDead) = (10, new AudioClip("dead", 0.5f));
(enemy.number10, enemy.number20, enemy.number30) = (Number("number10"), Number("number20"), Number("number30"));

// Each name serves as prefab name and tag, and Instantiate names a clone name + "(Clone)", which
// is what the feeding loop looks for.
var animals = new[] { "chicken", "sheep", "pig" };
var spawner = new GameObject("spawner").AddComponent<spawn_powerups>();
spawner.prefabs = Array.ConvertAll(animals, Animal);
new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();

// One pass is one simulated second of fifty 0.02 s steps. The loop ends only when a script loads a
// level by name, since only LoadLevel(string) sets loadedLevelName.
for (var second = 1; Application.loadedLevelName == null; second++)
{
	Engine.Run(1);
	// For the first 15 seconds every live clone is fed to the mouth. The inner Find loop ends only
	// because the mouth makes each eaten animal inactive or takes it out of the scene. After that
	// the animals are left alone, so the hunger runs out.
	if (second <= 15)
		foreach (var animal in animals)
			for (GameObject eaten; (eaten = GameObject.Find(animal + "(Clone)")) != null;) mouth.SendMessage("OnTriggerEnter", eaten.collider);
	// Reports every fifth second while time remains.
	if (second % 5 == 0 && bar.remainingTime > 0) Console.WriteLine($"{second,3} s: score {PlayerPrefs.GetInt("currentscore")}, remainingTime {bar.remainingTime:0.00}");
}
Console.WriteLine($"level loaded: {Application.loadedLevelName}; final score {PlayerPrefs.GetInt("currentscore")}");

// Live but inactive, so Find and the frame loop see it once a script switches it on.
static GameObject Off(string name) => new GameObject(name) { active = false };

static GameObject Number(string name)
{
	// Off-scene prefab whose clones rise at speed 2 and go after destroyTime 1.
	var number = Engine.Prefab(name);
	var rising = number.AddComponent<Game5_Number>();
	(rising.speed, rising.destroyTime) = (2, 1);
	return number;
}

static GameObject Animal(string tag)
{
	var animal = Engine.Prefab(tag);
	// The tag is what the mouth tells eaten animals apart by, and the collider is what the loop
	// hands to OnTriggerEnter.
	animal.tag = tag;
	animal.AddComponent<Collider>();
	return animal;
}
