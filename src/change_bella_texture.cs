/*
 * Alternates between two states. TextureSwap shows the new texture, plays sound, enables
 * scoretrigger and both blocks, and disables blocker; TextureSwapback undoes each of these changes
 * except the sound.
 */
using System;
using UnityEngine;

[Serializable]
public class change_bella_texture : MonoBehaviour
{
	public GameObject mesh;
	public Texture2D myMainTexture2D;
	public Texture2D myNewTexture2D;
	public AudioClip sound;
	public GameObject scoretrigger;
	public GameObject blocker;
	public GameObject topblock;
	public GameObject botblock;
	public virtual void Start()
	{
		mesh.renderer.material.mainTexture = myMainTexture2D;
    }

    public virtual void TextureSwap()
    {
        mesh.renderer.material.mainTexture = myNewTexture2D;
        audio.PlayOneShot(sound); 
		scoretrigger.active = true;
		blocker.active = false;
		topblock.active = true;
		botblock.active = true;
	}
    public virtual void TextureSwapback()
    {
		mesh.renderer.material.mainTexture = myMainTexture2D;
		scoretrigger.active = false;
		blocker.active = true;		
		topblock.active = false;
		botblock.active = false;
	}
	
	public virtual void Main()
	{
		// The two schedules run independently, e.g. swap at 3 and 6 s, back at 7.5 s, swap again
		// at 9 s.
		InvokeRepeating("TextureSwap", 3, 3);
		InvokeRepeating("TextureSwapback", 7.5F, 7.5F);
	}
}
