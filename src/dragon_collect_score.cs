/*
 * Holds a static count that touch_dragon_toy increments; Start zeroes it and OnGUI draws it on
 * every GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class dragon_collect_score : MonoBehaviour{

    public GUISkin skin;
    public static int score;


	public void Start(){

		score = 0;

	}
		
		public void OnGUI(){
		
		GUI.skin = skin;

		GUI.Label (new Rect (330, 10, 300, 300), ("Toy Dragons Collected: " + score.ToString()));

	}

}
