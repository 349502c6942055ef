/*
 * When a trigger collider tagged chicken, pig or sheep enters, adds one to the shared dragon
 * count, spawns death here and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class touch_dragon_toy : MonoBehaviour{

    public GameObject death;

	public void OnTriggerEnter (Collider other) {
      

		// A collider has only one tag, so at most one of these branches runs per call.
		if (other.tag == "chicken"){
            dragon_collect_score.score++;
            Instantiate(death, transform.position, transform.rotation);
			 Destroy (gameObject);
               
        }

		if (other.tag == "pig"){
            dragon_collect_score.score++;
            Instantiate(death, transform.position, transform.rotation);
			 Destroy (gameObject);
              
        }


        if (other.tag == "sheep"){
            dragon_collect_score.score++;
            Instantiate(death, transform.position, transform.rotation);
			 Destroy (gameObject);
               
        }

	}
}
