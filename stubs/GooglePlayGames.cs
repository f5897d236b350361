// Stand-in for the Play Games sign-in plugin, which can't be had here: only what the scripts call.
// It shares the signed-in state of Social's local player.
using UnityEngine;

namespace GooglePlayGames {

	public class PlayGamesPlatform {
		public static bool DebugLogEnabled;
		public static PlayGamesPlatform Instance = new PlayGamesPlatform ();
		public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration config){ }
		public static void Activate(){ }
		public bool IsAuthenticated(){ return Social.localUser.authenticated; }
		public void SignOut(){
			Social.localUser.authenticated = false;
			Engine.Log ("signed out");
		}
		public void ShowLeaderboardUI(string id){ Engine.Log ("leaderboard " + id + " shown"); }
	}
}

namespace GooglePlayGames.BasicApi {

	public class PlayGamesClientConfiguration {
		public class Builder {
			public PlayGamesClientConfiguration Build(){ return new PlayGamesClientConfiguration (); }
		}
	}
}
