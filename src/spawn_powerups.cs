/*
 * Spawns a random prefab at this position every delaytime seconds, without end, starting from
 * Start.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class spawn_powerups : MonoBehaviour
{
	public GameObject[] prefabs;
	public float delaytime;
	public spawn_powerups()
	{
		delaytime = 1;
	}
	public virtual void Start()
	{
		StartCoroutine(SpawnRoutine());
	}
	public virtual IEnumerator SpawnRoutine()
	{
		while(true)
		{
			// Integer Range excludes the maximum, so every index is valid, but prefabs needs at
			// least one entry.
			GameObject item = prefabs[UnityEngine.Random.Range(0,prefabs.Length)];
			Instantiate(item,transform.position,transform.rotation);
			yield return new WaitForSeconds(delaytime);		
		}
	}
}
