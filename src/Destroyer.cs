/*
 * Destroys any object that enters this trigger, and pauses the editor first if that object is
 * tagged Player.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Player") {
			Debug.Break ();
		}
		Destroy (other.gameObject);
	}
}
