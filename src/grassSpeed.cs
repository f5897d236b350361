/*
 * Scrolls another ground piece with the same speed and the same -8.1 to 4 wrap as DogRun, but
 * leaves speed changes to DogRun.
 */
using UnityEngine;

public class grassSpeed : MonoBehaviour {

	public float spd;
	public DogRun dogClass;

	void Start(){
		dogClass = GameObject.Find ("grass_1").GetComponent<DogRun> ();
	}
	
	void Update () {
		spd = dogClass.spd;
		transform.position -= (Vector3.right * spd);
		if (transform.position.x <= -8.1f) {
			transform.position = new Vector3(4f,-3.5f,0f);
		}
	}
}
