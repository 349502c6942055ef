//display_your_score.cs
using UnityEngine;
using System.Collections;

[System.Serializable]
public class display_your_score : MonoBehaviour{

	public GameObject player;

	public IEnumerator Start(){

		// Waits one second before showing the stored score.
		yield return new WaitForSeconds(1);
		// GetInt returns 0 when no currentscore key has been saved.
		guiText.text = "" + PlayerPrefs.GetInt("currentscore");

		player.active = false;
	}
}
