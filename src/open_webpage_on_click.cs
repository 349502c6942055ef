/*
 * On a left click, raycasts from the main camera through the cursor; if the hit object is named
 * pridevel, plays mySound and opens a web page.
 */
using UnityEngine;

[System.Serializable]
public class open_webpage_on_click : MonoBehaviour{

	private Ray ray;
	private RaycastHit rayCastHit;
	
    public AudioClip mySound;


	public void Update () {

		if (Input.GetMouseButtonDown (0)){

			ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if (Physics.Raycast(ray, out rayCastHit)){

				if (rayCastHit.transform.name == "pridevel"){

					audio.clip = mySound;
					audio.Play();

					Application.OpenURL ("http://www.pridevel.example");

				}
			}
		}
	}
}
