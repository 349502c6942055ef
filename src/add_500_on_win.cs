/*
 * Awards score500 to the Player's Game5_Player once, when this object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class add_500_on_win : MonoBehaviour
{
	public int score500;
	public GameObject player;
	public virtual void Start()
	{
		player = GameObject.Find("Player");
		((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score500);
	}
}
