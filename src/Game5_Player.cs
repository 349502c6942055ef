using System;
using UnityEngine;

[Serializable]
public class Game5_Player : MonoBehaviour
{
	public int score;
	/// <summary>
	/// Adds to the running score kept in PlayerPrefs "currentscore", so the score carries from level
	/// to level until reset_score_to_zero clears it.
	/// </summary>
	public virtual void AddScore(int points)
	{
		score = PlayerPrefs.GetInt("currentscore") + points;
		PlayerPrefs.SetInt("currentscore", score);
	}
}
