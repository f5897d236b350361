/*
 * Plays the example through the host's Run commands and checks the state and the console lines it
 * prints. The constructor sends console output to a fresh writer and registers the scenes; each
 * test then calls Load, which seeds the high score and death count, empties the object list, loads
 * a scene and runs one frame so the new behaviours get Awake and Start. Test parallelization is
 * off because the engine, input, prefs and console are static and shared.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {

	StringWriter log = new StringWriter ();

	public GameTests(){
		System.Console.SetOut (log);
		Scenes.Register ();
	}

	void Load(string scene, int highscore = 0, int deaths = 0){
		PlayerPrefs.SetInt ("highscore", highscore);
		PlayerPrefs.SetInt ("deaths", deaths);
		// Clearing the list also drops objects kept across loads, such as a fader left by an
		// earlier test, which LoadLevel alone would keep.
		Engine.objects.Clear ();
		Application.quit = false;
		Application.LoadLevel (scene);
		Run ("wait 1");
	}

	static void Run(params string[] lines){ foreach (string line in lines) Program.Run (line); }
	/// <summary>
	/// True only when every given text appears somewhere in everything printed since this test
	/// began.
	/// </summary>
	bool Saw(params string[] lines){ return lines.All (log.ToString ().Contains); }
	static T Get<T>(string name) where T : Component { return GameObject.Find (name).GetComponent<T> (); }
	static Vector3 At(string name){ return GameObject.Find (name).transform.position; }

	/// <summary>
	/// Sets x, keeps y, and runs a frame, so the object's script sees it at the new place.
	/// </summary>
	static void MoveAndStep(string name, float x){
		GameObject.Find (name).transform.position = new Vector3 (x, At (name).y, 0);
		Run ("wait 1");
	}

	[Fact]
	public void GroundScrolls(){
		Load ("pooch");
		Get<DogRun> ("grass_1").spd = 0.04f;
		float x = At ("grass_2").x;
		Run ("wait 1");
		// One frame moves grass_2 left by the speed set on grass_1's DogRun, checked to four
		// decimals.
		Assert.Equal (x - 0.04f, At ("grass_2").x, 4);
		foreach (string tile in new[] { "grass_1", "grass_2" }) {
			MoveAndStep (tile, -8.09f);
			Assert.Equal (new Vector3 (4, -3.5f, 0), At (tile));
		}
	}

	[Fact]
	public void SpeedCapAndReset(){
		Load ("pooch");
		GameObject.Find ("can").SetActive (false);
		DogRun run = Get<DogRun> ("grass_1");
		run.spd = 1;
		Run ("wait 1");
		Assert.Contains (run.spd, new[] { 0.051f, 0.025f });
		// The loop is capped at 2000 frames, so a speed that never returns to 0.025 fails the
		// assert instead of hanging.
		for (int i = 0; i < 2000 && run.spd != 0.025f; i++) Run ("wait 1");
		Assert.Equal (0.025f, run.spd);
	}

	[Fact]
	public void CloudsDrift(){
		Load ("pooch");
		MoveAndStep ("cloud", -6.97f);
		// From -6.97 one frame takes the cloud to -6.995, a step of 0.025; the next frame puts it
		// back at x 1.4.
		Assert.Equal (-6.995f, At ("cloud").x, 4);
		Run ("wait 1");
		Assert.Equal (1.4f, At ("cloud").x);
		Assert.InRange (At ("cloud").y, -2.5f, -1f);
	}

	[Fact]
	public void TreesDrift(){
		Load ("pooch");
		MoveAndStep ("tree(Clone)", -6.97f);
		Assert.Equal (-6.995f, At ("tree(Clone)").x, 4);
		Run ("wait 1");
		Assert.Null (GameObject.Find ("tree(Clone)"));
	}

	[Fact]
	public void Spawning(){
		Load ("pooch");
		Get<DogRun> ("grass_1").spd = 0;
		int Trees(){ return Engine.objects.Count (o => o.name == "tree(Clone)"); }
		Assert.Equal (At ("spawner"), At ("tree(Clone)"));
		// With frames of one sixtieth of a second, 178 frames are just under 3 seconds and 360 in
		// all are 6.
		Run ("wait 178");
		Assert.Equal (1, Trees ());
		Run ("wait 182");
		int made = Trees ();
		Assert.InRange (made, 2, 3);
		// After the dog hits the can, 400 more frames make no new trees.
		Run ("hit can", "wait 400");
		Assert.Equal (made, Trees ());
	}

	[Fact]
	public void CansScore(){
		Load ("pooch");
		MoveAndStep ("can", -4.88f);
		Run ("wait 1");
		Assert.True (Saw ("point plays", "Score: 1") && Get<DogRun> ("grass_1").spd == 0.028f);
		MoveAndStep ("can", -5.89f);
		Assert.Equal (new Vector3 (1.4f, -3.320699f, 0), At ("can"));
		MoveAndStep ("can", -4.88f);
		Assert.Equal ("Score: 2", Get<Text> ("Score").text);
	}

	[Fact]
	public void Jump(){
		Load ("pooch");
		Run ("click");
		Assert.True (Saw ("dog force: (0, 215)", "jump plays"));
		log.GetStringBuilder ().Clear ();
		Run ("click");
		Assert.False (Saw ("force"));
		Run ("hit grass_1", "click");
		Assert.True (Saw ("force"));
	}

	[Fact]
	public void GameOver(){
		Load ("pooch", 3, 7);
		for (int i = 0; i < 4; i++) Get<DogRunning> ("dog").scoreUpdate ();
		Run ("hit can");
		Assert.True (Saw ("hit plays", "music pauses", "dog animator collision: True", "gameOver shown", "HighScore: 4", "score 4 to LEADERBOARD_ID_PLACEHOLDER"));
		// Starting from high score 3 and 7 deaths, a score of 4 becomes the new high score and the
		// deaths go to 8.
		Assert.Equal ((4, 8), (PlayerPrefs.GetInt ("highscore", 0), PlayerPrefs.GetInt ("deaths", 0)));
		float x = At ("grass_1").x;
		Run ("press Menu", "wait 58");
		Assert.Equal (x, At ("grass_1").x);
		Run ("wait 3");
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void EqualScoreKeepsHighScore(){
		Load ("pooch", 1);
		Get<DogRunning> ("dog").scoreUpdate ();
		Run ("hit can");
		Assert.Equal (1, PlayerPrefs.GetInt ("highscore", 0));
		// A score only equal to the high score leaves it as it is and reports nothing to the
		// leaderboard.
		Assert.False (Saw ("LEADERBOARD"));
	}

	[Fact]
	public void HighScoreAtStart(){
		Load ("pooch", 12, 5);
		Assert.Equal ("HighScore: 12", Get<Text> ("highScore").text);
		Assert.Equal (5, Get<DogRunning> ("dog").deaths);
		Load ("pooch", 0, 5);
		Assert.Equal (0, PlayerPrefs.GetInt ("deaths", -1));
	}

	[Fact]
	public void Achievements(){
		Load ("pooch");
		DogRunning dog = Get<DogRunning> ("dog");
		foreach (var (score, deaths, id) in new[] { (5, 0, "JUMP"), (25, 0, "HEY_BOY"), (50, 0, "GOOD_BOY"), (100, 0, "DONT_STOP_JUMPING"), (0, 100, "BAD_DOG") }) {
			dog.x = score;
			dog.deaths = deaths;
			Run ("wait 1");
			// The id is the failure message, so a failing case names its achievement.
			Assert.True (Saw ("progress 100 of ACHIEVEMENT_" + id + "_ID"), id);
		}
	}

	[Fact]
	public void Destroyer(){
		Load ("pooch");
		Run ("enter can");
		Assert.False (Saw ("paused"));
		Run ("enter dog");
		Assert.True (Saw ("paused"));
		Assert.DoesNotContain (Engine.objects, o => o.name == "can" || o.name == "dog");
	}

	[Fact]
	public void SceneNavigation(){
		Load ("loading");
		Run ("wait 118");
		Assert.Null (GameObject.Find ("AutoFade"));
		Run ("wait 32");
		Assert.InRange (Get<AutoFade> ("AutoFade").color.a, 0.4f, 0.6f);
		Assert.Equal ("loading", Application.loadedLevelName);
		Run ("wait 32");
		Assert.Equal ("menu", Application.loadedLevelName);
		Run ("wait 65");
		Run ("press Credits", "wait 130", "escape", "wait 130", "press Quit");
		Assert.True (Saw ("scene Credits") && Application.quit);
		Load ("menu");
		Run ("escape");
		Assert.True (Application.quit);
	}

	[Fact]
	public void SecondSceneChangeDuringAFadeIsIgnored(){
		Load ("menu");
		// The second press comes while the first fader is on screen, so only the first scene
		// change happens.
		Run ("press PlayAgain", "press Credits", "wait 70", "escape", "wait 70");
		Assert.Equal ("pooch", Application.loadedLevelName);
	}

	[Fact]
	public void LeaderboardAndAchievementsScreens(){
		Load ("menu");
		Run ("press LeaderBoards", "press Achievements");
		Assert.True (Saw ("leaderboard LEADERBOARD_ID_PLACEHOLDER shown", "achievements shown"));
	}

	[Fact]
	public void SignIn(){
		// Sign-in state is static, so it is reset before the menu loads.
		Social.localUser.authenticated = false;
		Load ("menu");
		Button login = Get<Button> ("Login"), board = Get<Button> ("LeaderBoards"), medals = Get<Button> ("Achievements");
		Assert.Equal ("logoff", login.image.sprite.name);
		Run ("press Login", "press LeaderBoards", "press Achievements");
		Assert.Equal ("login", login.image.sprite.name);
		Assert.False (board.interactable || medals.interactable || Saw ("shown"));
		Run ("press Login");
		Assert.Equal ("logoff", login.image.sprite.name);
		Assert.True (board.interactable && medals.interactable);
	}
}
