/*
 * On a left click, raycasts from the main camera through the cursor; if the hit object is named
 * start, plays mySound once and loads scene 4.
 */
using UnityEngine;

[System.Serializable]
public class start_button : MonoBehaviour{

	private Ray ray;
	private RaycastHit rayCastHit;
	
    public AudioClip mySound;


	public void Update () {

		if (Input.GetMouseButtonDown (0)){

			ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if (Physics.Raycast(ray, out rayCastHit)){

				if (rayCastHit.transform.name == "start"){

						audio.PlayOneShot(mySound);
					
						Application.LoadLevel (4);

				}
			}
		}
	}
}
