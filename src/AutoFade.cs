using UnityEngine;
using System;

public class AutoFade : MonoBehaviour {

	public string level;
	public float fadeOutTime, fadeInTime, time;
	public Color color;
	public bool loaded;

	// A call while a fader is still on screen is ignored.
	public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color){
		if (GameObject.Find ("AutoFade") != null) {
			return;
		}
		GameObject fader = new GameObject ("AutoFade");
		DontDestroyOnLoad (fader);
		AutoFade fade = fader.AddComponent<AutoFade> ();
		fade.level = level;
		fade.fadeOutTime = fadeOutTime;
		fade.fadeInTime = fadeInTime;
		fade.color = color;
		fade.color.a = 0;
	}

	// The colour goes opaque over fadeOutTime, the level loads behind it, then it clears over fadeInTime.
	void Update(){
		time += Time.deltaTime;
		if (!loaded) {
			color.a = Math.Min (time / fadeOutTime, 1f);
			if (time >= fadeOutTime) {
				loaded = true;
				time = 0;
				Application.LoadLevel (level);
			}
		} else {
			color.a = Math.Max (1f - time / fadeInTime, 0f);
			if (time >= fadeInTime) {
				Destroy (gameObject);
			}
		}
	}
}
