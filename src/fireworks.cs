/*
 * FireworkDisplay shows bf and hides fireworks1, and the wait coroutine swaps them back 0.65 s
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fireworks : MonoBehaviour{
	public GameObject bf;
        public GameObject fireworks1;


	public void Start () {

		bf.active = false;
}

	public void FireworkDisplay(){

		bf.active = true;
		fireworks1.active = false;
		StartCoroutine(  wait());

	}


	public IEnumerator wait() {

		yield return new WaitForSeconds (0.65f);


		bf.active = false;
		fireworks1.active = true;
	}


	public  void Main () {

		// Calls FireworkDisplay after 1 s and then every 2 s, so each 2 s cycle holds a 0.65 s
		// burst.
		InvokeRepeating ("FireworkDisplay", 1, 2);
	}
}
