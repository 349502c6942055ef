/*
 * Counts myTimer down each frame; once it reaches zero, shows the end-screen and asleep objects,
 * hides the dragon and disables someTexture.
 */
using UnityEngine;

[System.Serializable]
public class timer_for_sleep : MonoBehaviour{

    public GameObject keepitup;


	/// <summary>
	/// OnEnable replaces the 5-second field default, so the countdown lasts about 1 second after
	/// each enable.
	/// </summary>
	public void OnEnable () {
		myTimer = 1f;
	}


	public float myTimer = 5f;

	public GameObject dragon;
	public GameObject asleep;
	public GameObject player;
    public GameObject dragon_stopped;
    public GUITexture someTexture;
    public GameObject playagain;
    public GameObject mainmenu;
    public GameObject stext;
    public GameObject sscore;
    public GameObject number500;
    public int score;

	public void Update(){
		if(myTimer > 0)
			myTimer -= Time.deltaTime;
		// This stays true on every frame after expiry, so these assignments repeat each frame.
		if(myTimer <= 0){
            number500.active = true;
            dragon_stopped.active = true;
            someTexture.enabled = false;
            asleep.active = true;
            playagain.active = true;
            mainmenu.active = true;
            stext.active = true;
            sscore.active = true;
            dragon.active = false;
        }

	}
}
