/*
 * Destroys its own game object delaytime seconds of scaled game time after Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class destroy_after_delay : MonoBehaviour{

    public float delaytime;
   

	public IEnumerator Start () {

        yield return new WaitForSeconds (delaytime);
        Destroy (gameObject);

    }
}
