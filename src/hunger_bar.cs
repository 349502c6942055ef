using UnityEngine;
using System.Collections;

[System.Serializable]
public class hunger_bar : MonoBehaviour{

	public float totalTime = 30;
	public float remainingTime = 30;
	
	public Texture2D BarBorder;
	public float BarBorderWidth = 508; //Sets the width of the hunger bar border
	public float BarBorderHeight = 28; //Sets the height of the hunger bar line border


	public Texture2D Bar; //This is the bar(make sure its pure white
	public float BarWidth = 500;
	public float BarHeight = 20;
	
	public GameObject fire;
	public GameObject warninglight;
	public GameObject keepitup;
	public GameObject full;
	public GameObject fullflash;
	private bool burning;
	private bool warned;


	public void Update(){
		if(remainingTime > 0)
			remainingTime -= Time.deltaTime;

		if(remainingTime < 0.0009f && !burning){
			burning = true;
			fire.active = true;
			StartCoroutine(  firestop());
		}
		if(remainingTime < 5 && !warned){
			warninglight.active = true;
			StartCoroutine(  lightstop());
		}
		warned = remainingTime < 5;

		if(remainingTime > 25 && remainingTime < 30){
			keepitup.active = true;
			fullflash.active = true;
			full.active = false;
		}

		if(remainingTime < 25){
			keepitup.active = false;
			fullflash.active = false;
		}

	}



	public IEnumerator firestop() {

		yield return new WaitForSeconds (4);

			Destroy(fire);

		yield return new WaitForSeconds (6);

			Application.LoadLevel("game_over");
	}
	
	public void OnGUI() {

		GUI.DrawTexture(new Rect((Screen.width - BarBorderWidth) * 0.5f, (Screen.height - BarBorderHeight) * 0.1f , BarBorderWidth, BarBorderHeight), BarBorder); //Draws the border around the Hunger bar
		
		GUI.DrawTexture(new Rect((Screen.width - BarWidth) * 0.5f, (Screen.height - BarHeight) * 0.106f, BarWidth * remainingTime / totalTime, BarHeight), Bar); //Draws the hunger bar
		
		
	}

	public IEnumerator lightstop() {

		yield return new WaitForSeconds (3);

		warninglight.active = false;
	}
		
}
