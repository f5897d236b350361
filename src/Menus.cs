/*
 * Handles scene changes for the menu buttons, each one fading through AutoFade over black. Escape
 * quits on the menu scene and goes back to the menu from any other scene.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

public class Menus : MonoBehaviour {
	
	public void Update() {
		if (Application.loadedLevelName == "menu") {
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.Quit();
			}
		} else if (Input.GetKeyDown(KeyCode.Escape))
			{
				AutoFade.LoadLevel ("menu", 1, 1, Color.black);
			}		

		// The loading scene moves on to the menu two seconds later, and a new Invoke is scheduled
		// on each frame while that scene is still loaded.
		if (Application.loadedLevelName == "loading") {
			Invoke ("Menu", 2f);
		}
	}

	public void LeaderBoards() {
		PlayGamesPlatform.Instance.ShowLeaderboardUI (GPGSIds.leaderboard_leaderboard);
	}

	public void Credits() {
		OnClick("Credits");
	}

	public void Menu() {
		OnClick ("menu");
	}

	public void Quit() {
		Application.Quit();
	}

	public void PlayAgain(){
		OnClick ("pooch");
	}

	public void Achievements(){
		Social.ShowAchievementsUI ();
	}

	private void OnClick(string sceneNameToLoad) {
		AutoFade.LoadLevel (sceneNameToLoad, 1, 1, Color.black);
	}
}
