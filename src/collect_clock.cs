/*
 * A pickup that, when touched by a chicken, pig or sheep, pays score to the Player. It also spawns
 * the death, number10 and slomo prefabs at its position.
 */
using System;
using UnityEngine;

[Serializable]
public class collect_clock : MonoBehaviour
{
	public GameObject death;
	private GameObject player;
	public int score;
	public GameObject number10;
	public AudioClip slowsound;
	public GameObject slomo;
	public virtual void Start()
	{
		player = GameObject.Find("Player");
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "chicken")
		{
      		// Making the collider solid stops further trigger entries, so each pickup rewards
      		// once; the object itself is not removed here.
      		collider.isTrigger = false;
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);

	  		Instantiate(death, transform.position, Quaternion.identity);
       		Instantiate(number10, transform.position, Quaternion.identity);
	   	 	Instantiate(slomo, transform.position, Quaternion.identity);

		}
		if (other.tag == "pig")
		{
      		collider.isTrigger = false;
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);

     		Instantiate(death, transform.position, Quaternion.identity);
     		Instantiate(number10, transform.position, Quaternion.identity);
	  	 	Instantiate(slomo, transform.position, Quaternion.identity);


		}
		// All three tags get the same reward, and one collider carries one tag, so at most one
		// branch runs.
		if (other.tag == "sheep")
		{
      		collider.isTrigger = false;
			((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score);

      		Instantiate(death, transform.position, Quaternion.identity);
       		Instantiate(number10, transform.position, Quaternion.identity);
	   	 	Instantiate(slomo, transform.position, Quaternion.identity);


		}
	}
}
