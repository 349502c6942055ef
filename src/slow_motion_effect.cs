/*
 * Slows game time to 0.4 with a sound, then removes the spawned effect and restores normal speed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class slow_motion_effect : MonoBehaviour{

    public AudioClip slowsound;


	public IEnumerator Start () {

		audio.clip = slowsound;
		audio.Play ();

		Time.timeScale = 0.4f;

		// This wait uses scaled time, so at 0.4 it lasts 3 / 0.4 = 7.5 real seconds.
		yield return new WaitForSeconds(3);

		GameObject slomo = GameObject.Find ("slow_mo_effect(Clone)");
			Destroy(slomo);

		Time.timeScale = 1;

		audio.clip = slowsound;
		audio.Stop ();
	}
}
