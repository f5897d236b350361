/*
 * Spawns a random prefab from obj at this position, then schedules itself again after a random
 * delay of 3 to 6 seconds by default. The chain stops once the dog's pause has been copied here.
 */
using UnityEngine;
using System;

public class Spawn : MonoBehaviour {

	public float spawnMin = 3f;
	public float spawnMax = 6f;
	public GameObject[] obj;
	public DogRunning scoreClass;
	public bool pause;
	void Start(){
		scoreClass = GameObject.Find("dog").GetComponent<DogRunning>();
		spawnObj();
	}

	void Update () {
		pause = scoreClass.pause;
	}
	
	void spawnObj(){
		if (!pause) {
			// The integer Range excludes obj.Length, so every index it gives is valid for a
			// non-empty array.
			Instantiate (obj [UnityEngine.Random.Range (0, obj.Length)], transform.position, Quaternion.identity);
			Invoke ("spawnObj", UnityEngine.Random.Range (spawnMin, spawnMax));
		}
	}
}
