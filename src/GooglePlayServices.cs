/*
 * Sets up Google Play Games as the Social backend on Awake and tries to sign in. A sign-in toggle
 * button and the leaderboard and achievement buttons are kept in step with the signed-in state.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GooglePlayServices : MonoBehaviour {

	int highScore;
	int log;
	public Sprite login_button,logoff_button;
	public Button button,leaderboards,achievements;


	void Awake(){
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ().Build ();
		PlayGamesPlatform.InitializeInstance (config);
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate ();

		// The buttons are refreshed whether or not this first sign-in succeeds.
		Social.localUser.Authenticate ((bool success) => {
			buttonUpdate();
		});

	}

	/// <summary>
	/// Signs out when already signed in; otherwise it tries to sign in and refreshes the buttons
	/// only on success.
	/// </summary>
	public void Login(){
		if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
			PlayGamesPlatform.Instance.SignOut ();
			buttonUpdate();
		}else {
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					buttonUpdate ();
				}
			});
		}
	}

	/// <summary>
	/// The leaderboard and achievement buttons can be pressed only while signed in.
	/// </summary>
	public void buttonUpdate (){
		if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
			button.image.sprite = logoff_button;
			leaderboards.interactable = true;
			achievements.interactable = true;
		}else {
			button.image.sprite = login_button;
			leaderboards.interactable = false;
			achievements.interactable = false;
		}
	}
}
