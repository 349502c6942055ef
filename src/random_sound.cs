/*
 * Plays one clip from clipStorage, chosen at random, when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class random_sound : MonoBehaviour{

	public AudioClip[] clipStorage; 
	
	
	public void Start () {
	
		audio.PlayOneShot(clipStorage[Random.Range(0, clipStorage.Length)]);
		
	}

}
