/*
 * When a chicken, sheep or pig leaves this trigger, it plays the death sound and pays score to the
 * Player. It also spawns a pickup and extends the Player's hunger_bar remainingTime. This object
 * itself stays in place.
 */
using System;
using UnityEngine;

[Serializable]
public class bubble_hit : MonoBehaviour
{
	public int score;
	public Texture2D[] tex;
	public AudioClip audioDead;
	public GameObject dragon_toy;
	public GameObject clock;
	private GameObject player;
	public virtual void Start()
	{
		player = GameObject.Find("Player");
	}	
	/// <summary>
	/// Runs on exit rather than entry, so the reward comes once the animal has passed through.
	/// </summary>
	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "chicken")
		{
	       	audio.PlayOneShot(audioDead);
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);

	       	// Chickens spawn the clock prefab; sheep and pigs spawn dragon_toy. Both use
	       	// dragon_toy's rotation.
	       	Instantiate(clock, transform.position, dragon_toy.transform.rotation);
			((hunger_bar)player.GetComponent(typeof(hunger_bar))).remainingTime += 1;
	   	 }
		if (other.tag == "sheep")
		{
	       	audio.PlayOneShot(audioDead);
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);

	       	Instantiate(dragon_toy, transform.position, dragon_toy.transform.rotation);
			((hunger_bar)player.GetComponent(typeof(hunger_bar))).remainingTime += 1;
	   	 }
		if (other.tag == "pig")
		{
	       	audio.PlayOneShot(audioDead);
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);
			
	       	// Pigs add 2 to remainingTime, the other tags 1.
	       	Instantiate(dragon_toy, transform.position, dragon_toy.transform.rotation);
			((hunger_bar)player.GetComponent(typeof(hunger_bar))).remainingTime += 2;
   					}
		}
}
