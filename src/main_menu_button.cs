/*
 * On a left click, raycasts from the main camera through the cursor; if the hit object is named
 * main_menu, plays mySound and loads scene 3.
 */
using UnityEngine;

[System.Serializable]
public class main_menu_button : MonoBehaviour{

	private Ray ray;
	private RaycastHit rayCastHit;
	
    public AudioClip mySound;


	public void Update () {

		if (Input.GetMouseButtonDown (0)){

			ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if (Physics.Raycast(ray, out rayCastHit)){

				if (rayCastHit.transform.name == "main_menu"){
					
					audio.clip = mySound;
					audio.Play();
					
					Application.LoadLevel (3);
					
				}
			}
		}
	}
}
