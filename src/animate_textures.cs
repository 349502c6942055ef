/*
 * Cycles through frames at framesPerSecond; e.g. 2.35 s at 10 fps gives 23, so frame 3 of 4.
 */
using System;
using UnityEngine;

[Serializable]
public class animate_textures : MonoBehaviour
{
	public Texture2D[] frames;
	public float framesPerSecond;
	public animate_textures()
	{
		framesPerSecond = 10;
	}
	public virtual void Update()
	{
		int index = (int) (Time.time * framesPerSecond);
		index = index % frames.Length;
		renderer.material.mainTexture = frames[index];
	}
}
