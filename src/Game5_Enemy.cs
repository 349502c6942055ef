/*
 * Scores animals that enter this trigger. For a chicken, sheep or pig tag, it plays the death
 * sound and pays score to the Player's Game5_Player. It then spawns a floating number prefab,
 * removes the animal and extends the Player's hunger_bar remainingTime.
 */
using System;
using UnityEngine;

[Serializable]
public class Game5_Enemy : MonoBehaviour
{
	public int score;
	public Texture2D[] tex;
	public GameObject mesh;
	public AudioClip audioDead;
	public GameObject number10;
	public GameObject number20;
	public GameObject number30;
	private GameObject player;
	private bool hit;
	public virtual void Start()
	{
		player = GameObject.Find("Player");
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "chicken")
		{
	       	audio.PlayOneShot(audioDead);
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);
	       	Instantiate(number10, transform.position, Quaternion.identity);
	    	Destroy(other.gameObject);
			((hunger_bar)player.GetComponent(typeof(hunger_bar))).remainingTime += 1;
	     }
	    // A collider carries one tag, so at most one of these three branches runs per entry.
	    if (other.tag == "sheep")
		{
	      	audio.PlayOneShot(audioDead);
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);
	       	Instantiate(number20, transform.position, Quaternion.identity);
	    	Destroy(other.gameObject);
			((hunger_bar)player.GetComponent(typeof(hunger_bar))).remainingTime += 1;
		 }
		 // Pigs add 2 to remainingTime where chickens and sheep add 1, and show number30.
		 if (other.tag == "pig")
		{
	       	audio.PlayOneShot(audioDead);
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);
	      	Instantiate(number30, transform.position, Quaternion.identity);
	     	Destroy(other.gameObject);
			((hunger_bar)player.GetComponent(typeof(hunger_bar))).remainingTime += 2;
	   	 }
	}
}
