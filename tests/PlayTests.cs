/*
 * Checks the in-game scripts: the dragon's mouth, the hunger bar, bubbles, clocks, slow motion,
 * toy dragons, blocks, balls, floating numbers, the spawner, Bella's gate and the burning village.
 * Each test sets fields on scripts in a fresh scene, runs the frame loop for chosen times and
 * reads objects, Time, the stored score, recorded sounds and GUI draws. Timings are checked by
 * bracketing: one run ends just before the expected moment and a short run goes just past it.
 */
using System.Linq;
using UnityEngine;

public class PlayTests : Scene
{
	[Fact]
	public void TheMouthEatsAnimalsForScoreANumberAndTime()
	{
		var bar = Player();
		var mouth = Add<Game5_Enemy>("mouth");
		(mouth.score, mouth.audioDead, mouth.transform.position) = (10, Clip("dead"), new Vector3(1, 2, 3));
		(mouth.number10, mouth.number20, mouth.number30) = (Engine.Prefab("n10"), Engine.Prefab("n20"), Engine.Prefab("n30"));
		// Start runs in this first step, and the bar starts from 30 (29.98 after one step, as the
		// next test shows), so remainingTime is set only afterwards.
		Engine.Step(0.02f);
		bar.remainingTime = 10;
		// A cow is not eaten and stays active. Each eaten animal is taken out and gives 1, 1 and 2
		// seconds, its own number clone at the mouth and 10 points, so 30 in all.
		Assert.True(Touch(mouth, "cow").active);
		foreach (var (tag, number, gain) in new[] { ("chicken", "n10", 1), ("sheep", "n20", 1), ("pig", "n30", 2) })
		{
			var before = bar.remainingTime;
			Assert.False(Touch(mouth, tag).active);
			Assert.Equal(mouth.transform.position, Clone(number).transform.position);
			Assert.Equal(before + gain, bar.remainingTime);
		}
		Assert.Equal(30, Score);
		Assert.Equal(3, Engine.sounds.Count(s => s == (mouth.audio, mouth.audioDead)));
	}

	[Fact]
	public void TheHungerBarFallsFlashesWarnsAndEndsTheGame()
	{
		var bar = Player();
		Engine.Step(0.02f);
		Assert.Equal(29.98f, bar.remainingTime, 3);
		Assert.True(bar.keepitup.active && bar.fullflash.active && !bar.full.active);
		Assert.Equal(new object[] { bar.BarBorder, bar.Bar }, GUI.drawn.Select(d => d.content));
		// The bar width is 500 times the fraction left: 500 x 29.98 / 30 is about 499.67.
		Assert.Equal(500 * bar.remainingTime / 30, GUI.drawn[1].position.width, 3);
		bar.remainingTime = 24;
		Engine.Step(0.02f);
		Assert.False(bar.keepitup.active || bar.fullflash.active || bar.warninglight.active);
		bar.remainingTime = 4;
		Engine.Step(0.02f);
		Assert.True(bar.warninglight.active && !bar.fire.active);
		Engine.Run(3.1f);
		Assert.False(bar.warninglight.active);
		// Rising to 6 and falling to 4 again switches the warning light back on.
		bar.remainingTime = 6;
		Engine.Step(0.02f);
		bar.remainingTime = 4;
		Engine.Step(0.02f);
		Assert.True(bar.warninglight.active);
		bar.remainingTime = 0.01f;
		Engine.Step(0.02f);
		Assert.True(bar.fire.active);
		// The fire is still there 3.9 s after the hunger runs out and gone after 4.1 s. game_over
		// loads between 9.9 and 10.1 s.
		Engine.Run(3.9f);
		Assert.True(bar.fire.active);
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("fire"));
		Engine.Run(5.8f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("game_over", Application.loadedLevelName);
	}

	[Fact]
	public void ABubblePopsOnAnAnimalOnceItsSoundHasPlayed()
	{
		Player();
		var bubble = Add<Game5_bubble_hit>("bubble");
		(bubble.score, bubble.audioDead, bubble.number10) = (5, Clip("pop"), Engine.Prefab("n10"));
		Engine.Step(0.02f);
		Touch(bubble, "cow");
		Assert.Empty(Engine.sounds);
		Touch(bubble, "sheep");
		Assert.True(Played(bubble, bubble.audioDead));
		// The bubble pops between 0.9 and 1.1 s after the sheep's touch, and the score of 5 is
		// added only then.
		Engine.Run(0.9f);
		Assert.True(bubble.gameObject.active);
		Assert.Equal(0, Score);
		Engine.Run(0.2f);
		Assert.False(bubble.gameObject.active);
		Assert.Equal(5, Score);
		Assert.NotNull(Clone("n10"));
	}

	[Fact]
	public void ABubbleLeftByAnAnimalDropsAClockOrAToyAndStays()
	{
		var bar = Player();
		var bubble = Add<bubble_hit>("bubble");
		(bubble.score, bubble.audioDead, bubble.clock, bubble.dragon_toy) = (7, Clip("pop"), Engine.Prefab("clock"), Engine.Prefab("toy"));
		(bubble.dragon_toy.transform.rotation, bubble.transform.position) = (new Quaternion(0, 1, 0, 0), new Vector3(4, 5, 0));
		Engine.Step(0.02f);
		bar.remainingTime = 10;
		// Only OnTriggerExit drops anything; a cow leaving or a chicken entering gives no sound.
		Touch(bubble, "cow", "OnTriggerExit");
		Touch(bubble, "chicken");
		Assert.Empty(Engine.sounds);
		foreach (var (tag, drop, time) in new[] { ("chicken", "clock", 11), ("sheep", "toy", 12), ("pig", "toy", 14) })
		{
			Touch(bubble, tag, "OnTriggerExit");
			var dropped = Engine.objects.Last();
			// Each drop lands at the bubble with the toy prefab's rotation, the clock too. Time
			// goes to 11, 12 and 14, and the score to 3 x 7 = 21.
			Assert.Equal((drop + "(Clone)", bubble.transform.position, bubble.dragon_toy.transform.rotation), (dropped.name, dropped.transform.position, dropped.transform.rotation));
			Assert.Equal(time, bar.remainingTime);
		}
		Assert.Equal(21, Score);
		Assert.Equal(3, Engine.sounds.Count);
		Assert.True(bubble.gameObject.active);
	}

	[Fact]
	public void AClockTouchedByAnAnimalTurnsSolidAndSpawnsItsEffects()
	{
		Player();
		var clock = Add<collect_clock>("clock");
		(clock.score, clock.death, clock.number10, clock.slomo) = (15, Engine.Prefab("death"), Engine.Prefab("n10"), Engine.Prefab("slow_mo_effect"));
		(clock.collider.isTrigger, clock.transform.position) = (true, new Vector3(2, 0, 0));
		Engine.Step(0.02f);
		Touch(clock, "cow");
		// A cow leaves the clock a trigger; a pig makes it solid and scores 15.
		Assert.True(clock.collider.isTrigger);
		Touch(clock, "pig");
		Assert.False(clock.collider.isTrigger);
		Assert.Equal(15, Score);
		Assert.All(new[] { "death", "n10", "slow_mo_effect" }, name => Assert.Equal(clock.transform.position, Clone(name).transform.position));
	}

	[Fact]
	public void TheSlowMotionEffectSlowsTimeForThreeScaledSeconds()
	{
		var prefab = Engine.Prefab("slow_mo_effect");
		prefab.AddComponent<AudioSource>();
		var effect = prefab.AddComponent<slow_motion_effect>();
		effect.slowsound = Clip("slow");
		var clone = (GameObject)Object.Instantiate(prefab, new Vector3(), Quaternion.identity);
		// This step still runs at scale 1. After it, each 0.02 s step adds 0.008 s, so 7.3 s of
		// steps reach 0.02 + 2.92 = 2.94 s and 0.4 more reach 3.10 s, either side of three
		// seconds.
		Engine.Step(0.02f);
		Assert.Equal(0.4f, Time.timeScale);
		Assert.True(clone.audio.isPlaying && Played(clone.audio, effect.slowsound));
		Engine.Run(7.3f);
		Assert.True(clone.active);
		Engine.Run(0.4f);
		Assert.False(clone.active);
		Assert.Equal(1, Time.timeScale);
		Assert.False(clone.audio.isPlaying);
	}

	[Fact]
	public void AnAnimalCollectsAToyDragonAndTheCountIsShown()
	{
		// Seeded with 5, so the 0 after the first step shows Start resetting it.
		dragon_collect_score.score = 5;
		var counter = new GameObject("counter").AddComponent<dragon_collect_score>();
		counter.skin = new GUISkin();
		var toy = Add<touch_dragon_toy>("toy");
		toy.death = Engine.Prefab("death");
		Engine.Step(0.02f);
		Assert.Equal(0, dragon_collect_score.score);
		Touch(toy, "cow");
		Assert.True(toy.gameObject.active);
		Touch(toy, "chicken");
		Assert.False(toy.gameObject.active);
		Assert.NotNull(Clone("death"));
		// The label appears in the next OnGUI pass. GUI.drawn is cleared before each pass, so it
		// is the only draw.
		Engine.Step(0.02f);
		Assert.Same(counter.skin, GUI.skin);
		Assert.Equal("Toy Dragons Collected: 1", GUI.drawn.Single().content);
	}

	[Fact]
	public void ABlockLosesHpByImpactBandAndScoresWhenBroken()
	{
		Player();
		var block = Add<Game5_Block>("block");
		(block.score, block.audioCollision, block.mesh) = (25, Clip("crack"), WithRenderer("mesh"));
		block.tex = new[] { new Texture2D(1, 1), new Texture2D(1, 1) };
		Engine.Step(0.02f);
		void Hit(float speed) => block.gameObject.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, speed, 0) });
		// Impact bands: 5 costs no hp and no sound, 6 costs 1, 16 costs 2 and 23 costs 3. hp 2
		// shows tex[0] and hp 1 shows tex[1].
		Hit(5);
		Assert.Equal(3, block.hp);
		Assert.Empty(Engine.sounds);
		Hit(6);
		Assert.Equal(2, block.hp);
		Assert.Same(block.tex[0], block.mesh.renderer.material.mainTexture);
		block.hp = 3;
		Hit(16);
		Assert.Equal(1, block.hp);
		Assert.Same(block.tex[1], block.mesh.renderer.material.mainTexture);
		block.hp = 3;
		Hit(23);
		Assert.Equal(0, block.hp);
		Assert.Equal(25, Score);
		Assert.Equal(3, Engine.sounds.Count(s => s == (block.audio, block.audioCollision)));
		// A broken block scores no more and is removed between 0.06 and 0.12 s later.
		Hit(6);
		Assert.Equal(25, Score);
		Engine.Run(0.06f);
		Assert.True(block.gameObject.active);
		Engine.Run(0.06f);
		Assert.False(block.gameObject.active);
	}

	[Fact]
	public void ABallIsRemovedOnceItSettlesAfterACollision()
	{
		var ball = Add<Game5_Ball>("ball");
		var body = ball.gameObject.AddComponent<Rigidbody>();
		// Without a collision the ball stays. After one, it stays while moving at 3 and is removed
		// between 0.06 and 0.16 s after slowing to 0.4.
		Engine.Run(0.2f);
		Assert.True(ball.gameObject.active);
		body.velocity = new Vector3(3, 0, 0);
		ball.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Engine.Run(0.2f);
		Assert.True(ball.gameObject.active);
		body.velocity = new Vector3(0.4f, 0, 0);
		Engine.Run(0.06f);
		Assert.True(ball.gameObject.active);
		Engine.Run(0.1f);
		Assert.False(ball.gameObject.active);
	}

	[Fact]
	public void NumbersRiseAndVanishAndDelayedObjectsVanish()
	{
		var number = Add<Game5_Number>("n10");
		(number.speed, number.destroyTime) = (2, 1);
		var smoke = Add<destroy_after_delay>("smoke");
		smoke.delaytime = 0.5f;
		Engine.Run(0.5f);
		Assert.Equal(1, number.transform.position.y, 3);
		Assert.True(smoke.gameObject.active);
		Engine.Run(0.1f);
		Assert.False(smoke.gameObject.active);
		Assert.True(number.gameObject.active);
		Engine.Run(0.5f);
		Assert.False(number.gameObject.active);
	}

	[Fact]
	public void TheSpawnerClonesARandomPrefabAtOnceThenEveryDelay()
	{
		var spawner = Add<spawn_powerups>("spawner");
		spawner.prefabs = new[] { Engine.Prefab("a"), Engine.Prefab("b") };
		(spawner.transform.position, spawner.transform.rotation) = (new Vector3(3, 4, 0), new Quaternion(0, 0, 1, 0));
		// A lazy query, re-run at each assert. The spawner's own object is first in the scene, so
		// it skips one.
		var spawned = Engine.objects.Skip(1);
		Engine.Step(0.02f);
		Assert.Single(spawned);
		// One clone at start, the next between 0.98 and 1.04 s, then one a second: 1 + 1 + 9 = 11.
		Engine.Run(0.96f);
		Assert.Single(spawned);
		Engine.Run(0.06f);
		Assert.Equal(2, spawned.Count());
		Engine.Run(9);
		Assert.Equal(11, spawned.Count());
		Assert.All(spawned, g => Assert.Equal((true, spawner.transform.position, spawner.transform.rotation), (g.name is "a(Clone)" or "b(Clone)", g.transform.position, g.transform.rotation)));
	}

	[Fact]
	public void BellaSwapsHerTextureEveryThreeSecondsAndBackEverySevenAndAHalf()
	{
		var bella = Wire(Add<change_bella_texture>("bella"));
		bella.mesh.AddComponent<Renderer>();
		(bella.myMainTexture2D, bella.myNewTexture2D, bella.sound) = (new Texture2D(1, 1), new Texture2D(1, 1), Clip("swap"));
		bella.scoretrigger.active = bella.topblock.active = bella.botblock.active = false;
		bool Open(bool open) => bella.mesh.renderer.material.mainTexture == (open ? bella.myNewTexture2D : bella.myMainTexture2D)
			&& bella.scoretrigger.active == open && bella.blocker.active != open && bella.topblock.active == open && bella.botblock.active == open;
		// Closed at 2.9 s, open at 3.1 s, closed at 7.6 s and open again at 9.1 s, which fits
		// opening every 3 s and closing every 7.5 s.
		Engine.Run(2.9f);
		Assert.True(Open(false));
		Assert.Empty(Engine.sounds);
		Engine.Run(0.2f);
		Assert.True(Open(true));
		Assert.True(Played(bella, bella.sound));
		Engine.Run(4.5f);
		Assert.True(Open(false));
		Engine.Run(1.5f);
		Assert.True(Open(true));
	}

	[Fact]
	public void TheVillageBurnsOnceTheDragonBreathesFireThenTurnsToDust()
	{
		var village = Wire(Add<village_fire>("village"));
		village.villagefiresound = Clip("fire");
		village.dragonfire.active = village.villageonfire.active = village.dust.active = false;
		var razed = new[] { village.house1, village.house2, village.house3, village.m1, village.m2, village.m3, village.f1, village.f2, village.f3, village.campfire, village.villageonfire };
		Engine.Step(0.02f);
		Assert.False(village.villageonfire.active);
		village.dragonfire.active = true;
		Engine.Step(0.02f);
		Assert.True(village.audio.isPlaying && Played(village, village.villagefiresound));
		// Nothing burns until dragonfire is on. 7.9 s after that everything is still standing and
		// only one sound has played; 8.1 s after, all is gone and dust shows.
		Engine.Run(7.9f);
		Assert.All(razed, g => Assert.True(g.active));
		Assert.Single(Engine.sounds);
		Engine.Run(0.2f);
		Assert.All(razed, g => Assert.False(g.active));
		Assert.True(village.dust.active);
		Assert.False(village.audio.isPlaying);
	}
}
