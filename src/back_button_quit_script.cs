/*
 * Quits the application when Escape is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class back_button_quit_script : MonoBehaviour
{
	public virtual void Update ()
	{
	    if (Input.GetKeyDown(KeyCode.Escape))
	    {
	        Application.Quit();
	    }
	}
}
