/*
 * A left click whose ray hits the object named pause_collider toggles pause. Pausing stops time
 * and shows pausemenu; unpausing restores both.
 */
using System;
using UnityEngine;

[Serializable]
public class unpaused : MonoBehaviour
{
	public bool paused;
	public GameObject pausemenu;
	public AudioClip mySound;
	public AudioClip mySound1;
	private Ray ray;
	private RaycastHit rayCastHit;
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
		    ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		    if (Physics.Raycast(ray, out rayCastHit))
		    {
		    	if(rayCastHit.transform.name == "pause_collider")
				{
					paused = !paused;
					if (paused)
					{
						audio.clip = mySound;
						audio.Play();
			  			// Update still runs at timeScale 0, so clicks keep being read and the game
			  			// can be resumed.
			  			Time.timeScale = 0;
			  			pausemenu.active = true;
					} else {
						audio.clip = mySound1;
						audio.Play();
			  			Time.timeScale = 1;
		    			pausemenu.active = false;
		    		}
	    		}
	    	}
	    }
	}
}
