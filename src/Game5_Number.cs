/*
 * A floating score label rises at speed units per second, frame-smoothed, and removes itself
 * destroyTime seconds after Start.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Game5_Number : MonoBehaviour
{
	public float speed;
	public float destroyTime;
	public virtual void Start()
	{	
		StartCoroutine("DestroyGO");
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.up * speed * Time.smoothDeltaTime);
	}

	public virtual IEnumerator DestroyGO()
	{
		yield return new WaitForSeconds(destroyTime);
		Destroy(gameObject);
	}
}
