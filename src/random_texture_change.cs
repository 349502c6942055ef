using UnityEngine;

[System.Serializable]
public class random_texture_change : MonoBehaviour{ 
	
	public Texture2D[] myTextures;
	
	//Runs this upon start up:
	public void Start () {
		
		renderer.material.mainTexture = myTextures[Random.Range(0, myTextures.Length)];
		
	}
}
