/*
 * Writes 0 to the saved currentscore preference whenever this object starts.
 */
using UnityEngine;

[System.Serializable]
public class reset_score_to_zero : MonoBehaviour{

	public int score;

	public void Start () {

		score = 0;
		PlayerPrefs.SetInt("currentscore", score);
	}

}
