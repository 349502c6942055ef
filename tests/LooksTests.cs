/*
 * Checks the scripts that only change how the scene looks: scrolling, frame animation, random
 * picks at start and timed fireworks. Each test runs the frame loop for a fixed time and then
 * reads the renderer or the objects.
 */
using System.Linq;
using UnityEngine;

public class LooksTests : Scene
{
	[Fact]
	public void TheBackgroundScrollsWithTime()
	{
		var background = Add<Game5_Background>("background");
		background.gameObject.AddComponent<Renderer>();
		Engine.Run(2);
		// Two seconds give an offset of 1, so it scrolls half a unit a second, along x only.
		Assert.Equal(1, background.renderer.material.mainTextureOffset.x, 3);
		Assert.Equal(0, background.renderer.material.mainTextureOffset.y);
	}

	[Fact]
	public void AnimatedTexturesStepThroughTheFramesAndWrapAround()
	{
		var flag = Add<animate_textures>("flag");
		flag.gameObject.AddComponent<Renderer>();
		flag.frames = Enumerable.Range(0, 8).Select(_ => new Texture2D(1, 1)).ToArray();
		// At ten frames a second, 0.36 s lands on index 3 and 1.26 s on 12, which wraps to 4 of
		// the eight frames.
		Engine.Run(0.36f);
		Assert.Same(flag.frames[3], flag.renderer.material.mainTexture);
		Engine.Run(0.9f);
		Assert.Same(flag.frames[4], flag.renderer.material.mainTexture);
	}

	[Fact]
	public void TexturesAndASoundArePickedFromTheirListsAtStart()
	{
		var textures = new[] { new Texture2D(1, 1), new Texture2D(1, 1) };
		var tree = Add<random_texture>("tree");
		(tree.mesh, tree.txt) = (WithRenderer("mesh"), textures);
		var sheep = Add<random_texture_change>("sheep");
		sheep.gameObject.AddComponent<Renderer>();
		sheep.myTextures = textures;
		var farm = Add<random_sound>("farm");
		farm.clipStorage = new[] { Clip("moo"), Clip("baa") };
		Engine.Step(0.02f);
		Assert.Contains(tree.mesh.renderer.material.mainTexture, textures);
		Assert.Contains(sheep.renderer.material.mainTexture, textures);
		Assert.Contains(Engine.sounds.Single().clip, farm.clipStorage);
	}

	[Fact]
	public void FireworksBurstEveryTwoSeconds()
	{
		var show = Wire(Add<fireworks>("show"));
		Engine.Step(0.02f);
		Assert.False(show.bf.active);
		for (var burst = 1.02f; burst < 6; burst += 2)
		{
			// Runs to 0.04 s past each burst at 1.02, 3.02 and 5.02 s, then 0.66 s on.
			Engine.Run(burst + 0.04f - Time.time);
			Assert.True(show.bf.active && !show.fireworks1.active);
			Engine.Run(0.66f);
			Assert.True(!show.bf.active && show.fireworks1.active);
		}
	}
}
