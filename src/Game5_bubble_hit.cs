/*
 * When a chicken, sheep or pig enters this trigger, it plays the death sound and waits for its
 * full length. It then pays score to the Player, spawns the number10 prefab and removes this
 * object.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Game5_bubble_hit : MonoBehaviour
{
	public int score;
	public AudioClip audioDead;
	public GameObject number10;
	private GameObject player;
	public virtual void Start()
	{
		player = GameObject.Find("Player");
	}
	/// <summary>
	/// Returning IEnumerator makes Unity run the handler as a coroutine, which lets it pause on the
	/// yields below.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.tag == "chicken")
		{
	       	audio.PlayOneShot(audioDead);
			// Score and removal wait until the clip has finished playing.
			yield return new WaitForSeconds(audioDead.length);
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);
	       	Instantiate(number10, transform.position, Quaternion.identity);
	    	Destroy(gameObject);
		}
	    if (other.tag == "sheep")
		{
	       	audio.PlayOneShot(audioDead);
			yield return new WaitForSeconds(audioDead.length);
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);
	       	Instantiate(number10, transform.position, Quaternion.identity);
	    	Destroy(gameObject);
		 }
		 if (other.tag == "pig")
		{
	       	audio.PlayOneShot(audioDead);
			yield return new WaitForSeconds(audioDead.length);
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);
	      	Instantiate(number10, transform.position, Quaternion.identity);
	     	Destroy(gameObject);
	   	 }
	}
}
