/*
 * Checks the menu and overlay scripts: the sleep screen after a full bar, the start countdown,
 * clickable buttons, pausing and the escape key. Clicked builds a fresh scene for each button and
 * proves that a click on another object changes nothing before it clicks the button itself.
 */
using UnityEngine;

public class MenuTests : Scene
{
	[Fact]
	public void AFullBarPutsTheDragonToSleepASecondLater()
	{
		var bar = Player();
		bar.remainingTime = 20;
		var sleep = Wire(bar.fullflash.AddComponent<timer_for_sleep>());
		sleep.someTexture = new GameObject("texture").AddComponent<GUITexture>();
		var shown = new[] { sleep.number500, sleep.dragon_stopped, sleep.asleep, sleep.playagain, sleep.mainmenu, sleep.stext, sleep.sscore };
		// Everything starts hidden, so their showing later can only come from the script.
		foreach (var g in shown) g.active = false;
		Engine.Run(0.5f);
		// Raised to 27 after half a second. The screen is still hidden 0.92 s later and shown 1.12
		// s later.
		bar.remainingTime = 27;
		Engine.Step(0.02f);
		Engine.Run(0.9f);
		Assert.All(shown, g => Assert.False(g.active));
		Assert.True(sleep.someTexture.enabled && sleep.dragon.active);
		Engine.Run(0.2f);
		Assert.All(shown, g => Assert.True(g.active));
		Assert.False(sleep.someTexture.enabled || sleep.dragon.active);
	}

	[Fact]
	public void TheCountdownShowsGetReadyThenGoThenStartsLevelOne()
	{
		Time.timeScale = 0;
		var count = Wire(Add<countdown>("countdown"));
		count.getready.active = count.go.active = false;
		(count.getreadysound, count.gosound) = (Clip("ready"), Clip("go"));
		// This first step adds no time, because Step scaled it by the timeScale of 0 before the
		// script set it to 1. The later checks fall at 0.46, 0.52, 1.02, 1.52, 2.48 and 2.54 s.
		Engine.Step(0.02f);
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.46f);
		Assert.False(count.getready.active);
		Engine.Run(0.06f);
		Assert.True(count.getready.active && Played(count, count.getreadysound));
		Engine.Run(0.5f);
		Assert.False(count.getready.active || count.go.active);
		Engine.Run(0.5f);
		Assert.True(count.go.active && Played(count, count.gosound));
		Engine.Run(0.96f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.06f);
		Assert.Equal(1, Application.loadedLevel);
	}

	/// <summary>A menu scene whose script sits on a 1x1 object of that name; a click on another object first changes nothing.</summary>
	static T Clicked<T>(string name, System.Action<T> wire = null) where T : Component, new()
	{
		Engine.Reset();
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		// The first click at (2, 0) hits this collider. The second, at (0.4, -0.4), falls inside
		// the script object's 1x1 box at the origin, since Raycast takes screen x and y as world
		// ones.
		new GameObject("other").AddComponent<Collider>().transform.position = new Vector3(2, 0, 0);
		var script = Add<T>(name);
		wire?.Invoke(script);
		Engine.Click(2, 0);
		Engine.Step(0.02f);
		Assert.Equal((0, null, 1, 0), (Application.loadedLevel, Application.openedURL, Time.timeScale, Engine.sounds.Count));
		Engine.Click(0.4f, -0.4f);
		Engine.Step(0.02f);
		return script;
	}

	[Fact]
	public void ButtonsActOnlyWhenTheirObjectIsClicked()
	{
		var start = Clicked<start_button>("start", b => b.mySound = Clip("start"));
		Assert.Equal(4, Application.loadedLevel);
		Assert.True(Played(start, start.mySound));
		Clicked<playgagain>("play_again");
		Assert.Equal(4, Application.loadedLevel);
		Clicked<main_menu_button>("main_menu");
		Assert.Equal(3, Application.loadedLevel);
		Clicked<open_webpage_on_click>("pridevel");
		Assert.Equal("http://www.pridevel.example", Application.openedURL);
	}

	[Fact]
	public void ThePauseColliderPausesThenResumes()
	{
		var pause = Clicked<unpaused>("pause_collider", p => (p.pausemenu, p.mySound, p.mySound1) = (Off("pausemenu"), Clip("pause"), Clip("resume")));
		Assert.Equal(0, Time.timeScale);
		Assert.True(pause.pausemenu.active && Played(pause, pause.mySound));
		var paused = Time.time;
		// With timeScale 0, a second of steps leaves Time.time unchanged, yet the next click is
		// still read, since Update runs on every step.
		Engine.Run(1);
		Assert.Equal(paused, Time.time);
		Engine.Click(0, 0);
		Engine.Step(0.02f);
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.pausemenu.active);
		Assert.True(Played(pause, pause.mySound1));
	}

	[Fact]
	public void EscapeQuits()
	{
		new GameObject("quit").AddComponent<back_button_quit_script>();
		Engine.Step(0.02f);
		Assert.False(Application.quitCalled);
		Engine.Press(KeyCode.Escape);
		Engine.Step(0.02f);
		Assert.True(Application.quitCalled);
	}
}
