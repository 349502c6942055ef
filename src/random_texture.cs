/*
 * On Start, gives mesh's material a texture picked at random from txt.
 */
using UnityEngine;

[System.Serializable]
public class random_texture : MonoBehaviour{

	public Texture2D[] txt;
	public GameObject mesh;


	public void Start () {
	
		mesh.renderer.material.mainTexture = txt[Random.Range(0,txt.Length)];
	}

}
