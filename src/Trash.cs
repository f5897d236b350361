/*
 * Moves a can left at the shared speed. Passing x = -4.9 scores one point and raises the speed by
 * 0.003, and past -5.9 the can is reset to the right so it can score again.
 */
using UnityEngine;

public class Trash : MonoBehaviour {

	public float canSpd;
	public DogRunning scoreClass;
	public DogRun dogClass;
	private bool score = true;
	public AudioSource pointSFX;

	void Start(){
		scoreClass = GameObject.Find("dog").GetComponent<DogRunning>();
		dogClass = GameObject.Find ("grass_1").GetComponent<DogRun> ();
	}
	// Update is called once per frame
	void Update () {
		canSpd = dogClass.spd;
		transform.position -= Vector3.right * canSpd;
		if (transform.position.x <= -4.9f && score) {
			pointSFX.Play();
			scoreClass.scoreUpdate();
			score = false;
			// Starting from 0.025, nine scores give 0.052, which DogRun then clamps to 0.051.
			dogClass.spd += 0.003f;
		}
		// score stays false between -4.9 and -5.9, so each pass counts only once.
		if (transform.position.x <= -5.9f) {
			score = true;
			transform.position = new Vector3(1.4f,-3.320699f,0f);
		}
	}
}
