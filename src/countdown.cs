/*
 * Resets time scale to 1, then shows getready with its sound at 0.5 s, hides it at 1 s, shows go
 * with its sound at 1.5 s, and loads scene 1 at 2.5 s.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class countdown : MonoBehaviour{

	public GameObject getready;
	public GameObject go;
	public AudioClip getreadysound;
	public AudioClip gosound;


	public IEnumerator Start () {
		
			Time.timeScale = 1;

			yield return new WaitForSeconds(0.5f);
			getready.active = true;

			audio.clip = getreadysound;
			audio.Play ();

			yield return new WaitForSeconds(0.5f);
			getready.active = false;

			yield return new WaitForSeconds(0.5f);
			go.active = true;

			audio.clip = gosound;
			audio.Play ();

			yield return new WaitForSeconds(1);
			go.active = false;

			Application.LoadLevel (1);

	}
}
