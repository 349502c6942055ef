/*
 * A breakable block loses hit points by collision speed and changes texture as it weakens. When it
 * breaks, it pays score to the Player's Game5_Player and removes itself after 0.1 s.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Game5_Block : MonoBehaviour
{
	public int hp;
	public int score;
	public Texture2D[] tex;
	public GameObject mesh;
	private GameObject player;
	private bool broken;
	public AudioClip audioCollision;
	public Game5_Block()
	{
		hp = 3;
	}
	public virtual void Start()
	{
		player = GameObject.Find("Player");
	}
	public virtual void OnCollisionEnter(Collision collision)
	{
		// Relative speed picks the damage: above 22 costs 3, above 15 costs 2, above 5 costs 1.
		// For example, a speed of 18 takes hp from 3 to 1.
		if (collision.relativeVelocity.magnitude > 22)
		{
			hp-=3;
			audio.clip = audioCollision;
			audio.Play();
		}
		else if(collision.relativeVelocity.magnitude > 15)
		{
			hp-=2;
			audio.clip = audioCollision;
			audio.Play();
		}
		else if (collision.relativeVelocity.magnitude > 5)
		{
			hp-=1;
			audio.clip = audioCollision;
			audio.Play();
		}
		if(hp == 2)
		{
			mesh.renderer.material.mainTexture = tex[0];
		}
		else if(hp == 1)
		{
			mesh.renderer.material.mainTexture = tex[1];
		}
		else if(hp <= 0 && !broken)
		{
			broken = true;
			mesh.renderer.material.mainTexture = tex[1];
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);
			StartCoroutine("DestroyGO");
		}
	}
	public virtual IEnumerator DestroyGO()
	{
		yield return new WaitForSeconds (0.1f);
		Destroy(gameObject);
	}
}
