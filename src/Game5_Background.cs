/*
 * Scrolls the material's texture sideways at scrollSpeed; e.g. 0.5 × 4 s gives offset 2.0.
 */
using System;
using UnityEngine;

[Serializable]
public class Game5_Background : MonoBehaviour
{
	public float scrollSpeed;
	public Game5_Background()
	{
		scrollSpeed = 0.5f;
	}
	public virtual void Update()
	{
		float offset = Time.time * scrollSpeed;
		renderer.material.mainTextureOffset = new Vector2(offset, 0);
	}
}
