/*
 * Watches dragonfire each frame; the first time it is active, shows villageonfire and plays its
 * sound, and 8 seconds later hides the houses, the m and f objects and the campfire and shows
 * dust.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class village_fire : MonoBehaviour{

    public GameObject villageonfire;
    public AudioClip villagefiresound;
    public GameObject house1;
    public GameObject house2;
    public GameObject house3;
    public GameObject dragonfire;
    public GameObject campfire;
    public GameObject dust;
    public GameObject m1;
    public GameObject m2;
    public GameObject m3;
    public GameObject f1;
    public GameObject f2;
    public GameObject f3;
    private bool burning;
    
    
	public void Update () {
        // burning is set and never cleared, so this triggers only once per object.
        if (dragonfire.active && !burning){
            burning = true;
            villageonfire.active = true;
            audio.clip = villagefiresound;
            audio.Play();
            StartCoroutine(  killvillage()); 
        }
    }

    public IEnumerator killvillage () {
        // The delay counts scaled game time, so slow motion stretches it.
        yield return new WaitForSeconds (8);
        house1.active = false;
        house2.active = false;
        house3.active = false;
        m1.active = false;
        m2.active = false;
        m3.active = false;
        f1.active = false;
        f2.active = false;
        f3.active = false;
        campfire.active = false;
        // The fire object and its sound end at the same moment the village is replaced by dust.
        villageonfire.active = false;
        dust.active = true;
        audio.Stop();
    }

}
