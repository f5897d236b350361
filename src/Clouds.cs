/*
 * Scrolls a cloud left each frame at the shared speed read from the DogRun on grass_1, and moves
 * it back to the right at a new random height once it passes x = -7.
 */
using UnityEngine;
using System;

public class Clouds : MonoBehaviour {

	public float cloudSpd;
	float y;
	public DogRun dogClass;

	void Start(){
		dogClass = GameObject.Find ("grass_1").GetComponent<DogRun> ();
	}
	// Update is called once per frame
	void Update () {
		cloudSpd = dogClass.spd;
		transform.position -= Vector3.right * cloudSpd;
		// A new height in the range -2.5 to -1 is drawn every frame, but it is only used when the
		// cloud wraps.
		y = UnityEngine.Random.Range (-2.5f,-1f);
		if (transform.position.x <= -7) {
			transform.position = new Vector3 (1.4f, y, 0f);
		}
	}
}
