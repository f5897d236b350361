/*
 * Moves this ground piece left by spd each frame and wraps it from x = -8.1 back to x = 4. It also
 * holds the shared speed that the other scrolling objects read.
 */
using UnityEngine;

public class DogRun : MonoBehaviour {

	public int x;
	public float spd=0.025f;
	
	// Update is called once per frame
	void Update () {
		transform.position -= (Vector3.right * spd);
		// At the 0.051 cap, each frame draws x from 0 to 99. A draw of 98 or more, about a 2%
		// chance per frame, drops the speed back to 0.025.
		if (spd >= 0.051f) {
			spd = 0.051f;
			x = UnityEngine.Random.Range(0,100);
		}
		if (x >= 98) {
			spd = 0.025f;
			x = 0;
		}
		if (transform.position.x <= -8.1f) {
			transform.position = new Vector3(4f,-3.5f,0f);
		}
	}
}
