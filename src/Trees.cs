/*
 * Moves a tree left at the shared DogRun speed and destroys it past x = -7 instead of recycling
 * it.
 */
using UnityEngine;

public class Trees : MonoBehaviour {

	public float treeSpd;
	public DogRun dogClass;

	void Start(){
		dogClass = GameObject.Find ("grass_1").GetComponent<DogRun> ();
	}
	
	// Update is called once per frame
	void Update () {
		treeSpd = dogClass.spd;
		transform.position -= Vector3.right * treeSpd ;
		if (transform.position.x <= -7) {
			Destroy(gameObject);
		}
	}
}
