/*
 * Removes the ball 0.1 s after it has touched anything and then slowed below 0.5 units per second.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Game5_Ball : MonoBehaviour
{
	/// <summary>
	/// Set by the first collision and never cleared.
	/// </summary>
	private bool hit;
	public virtual void Update()
	{
		if (hit) {
			if (rigidbody.velocity.magnitude < 0.5f) {
				StartCoroutine("DestroyGo");
			}
		}
	}

	public virtual IEnumerator DestroyGo(){
		yield return new WaitForSeconds(0.1f);
		Destroy(gameObject);
	}

	public virtual void OnCollisionEnter(Collision collision){
		hit = true;
	}
}
