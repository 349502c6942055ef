/*
 * Plays the audioWin clip once when this object starts.
 */
using UnityEngine;

[System.Serializable]
public class win_score_dragon_sleeps : MonoBehaviour{

    public AudioClip audioWin;


    public void Start(){
       
        audio.PlayOneShot(audioWin);
    }
}
