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
		// The value is read before AddScore and written back after it.
		int score = PlayerPrefs.GetInt ("currentscore");
		((Game5_Player)player.GetComponent(typeof(Game5_Player))).AddScore(score500);
		// Any change AddScore made to currentscore is overwritten here.
		PlayerPrefs.SetInt ("currentscore", score);
	}
}
