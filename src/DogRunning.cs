/*
 * Controls the player dog: a tap makes it jump once per landing, and hitting a Can ends the run.
 * It also keeps the score, high score and death count and reports Google Play achievements. Trash
 * calls scoreUpdate as cans pass, and Spawn reads pause to stop spawning. At game over the run
 * freezes by zeroing DogRun.spd, the game-over canvas is shown and the results go to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class DogRunning : MonoBehaviour {

	private Rigidbody2D m_Rigidbody2D;
	public Animator dogAnimator;
	public Text Score;
	public Text highScore;
	public int x,deaths;
	public bool jump = true, pause, flag;
	public GameObject gameOverCanvas;
	public GameObject adMobObj;
	public DogRun dogClass;
	public AudioSource jumpSFX,hitSFX,bgSound;


	/// <summary>
	/// A stored high score of 0 is taken as a fresh start, so the stored death count is reset to 0
	/// instead of loaded.
	/// </summary>
	void Start(){
		int highscore = PlayerPrefs.GetInt ("highscore", 0);
		highScore.text = "HighScore: "+ highscore;
		if (highscore == 0) {
			PlayerPrefs.SetInt ("deaths", 0);
		} else {
			deaths = PlayerPrefs.GetInt ("deaths", 0);
		}
		dogClass = GameObject.Find ("grass_1").GetComponent<DogRun> ();

		dogAnimator = GetComponent<Animator> ();

		gameOverCanvas.GetComponent<Canvas>();
	}

	void Awake(){
		// The body is fetched in Awake so it is set before any Update can apply jump force.
		m_Rigidbody2D = GetComponent<Rigidbody2D> ();
	}

	void Update () {
		// jump works as a landing gate: it is cleared on takeoff and set again by any collision,
		// while pause blocks taps after game over.
		if (Input.GetMouseButtonDown (0) && jump && !pause ) {
			m_Rigidbody2D.AddForce (new Vector2 (0, 215));
			jumpSFX.Play();
			jump = false;
		}
		achievementUnlock ();
	}

	void OnCollisionEnter2D(Collision2D coll) {
		// Any contact re-enables jumping, and the Can branch below clears it again so the dog
		// cannot jump after dying.
		jump = true;
		if (transform.position.x > -4.72f) {
			flag = true;
		}
		if (coll.gameObject.tag == "Can") {
			jump = false;
			dogAnimator.SetBool("collision",true);
			hitSFX.Play();
			bgSound.Pause();
			storeHighscore(x);
			pause = true;
			gameOverCanvas.SetActive(true);
			// Zeroing the shared speed stops the ground, clouds, trees and cans, since they all
			// read it each frame.
			dogClass.spd = 0;
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				AutoFade.LoadLevel ("menu", 1, 1, Color.black);
			}		
		}
	
	}

	public void scoreUpdate(){
		x++;
		Score.text = "Score: " + x;
	}

	void storeHighscore(int newHighscore){
		// varibale highscore is the stored highscore

		int highscore = PlayerPrefs.GetInt("highscore",0);
		
		// if the new highscore is greater than the stored highscore 
		// update the stored highscore and diplay as highscore feild text on the screen

		if (newHighscore > highscore){
			
			PlayerPrefs.SetInt("highscore",newHighscore);
			highScore.text = "HighScore: "+ newHighscore;
			Social.ReportScore(newHighscore, GPGSIds.leaderboard_leaderboard, (bool success) => {});
		}
		// deaths + 1 is written on every call, but the field itself is left unchanged, so it only
		// advances when the next scene start reloads it.
		PlayerPrefs.SetInt ("deaths", deaths+1);
	}
	/// <summary>
	/// Runs every frame, so each report repeats on every frame that the score or death count stays
	/// at that threshold.
	/// </summary>
	void achievementUnlock(){
		if (x == 5) {
			Social.ReportProgress(GPGSIds.achievement_jump, 100.0, (bool success) => {});
		}if (x == 25) {
			Social.ReportProgress(GPGSIds.achievement_hey_boy, 100.0, (bool success) => {});
		}if (x == 50) {
			Social.ReportProgress(GPGSIds.achievement_good_boy, 100.0, (bool success) => {});
		}if (x == 100) {
			Social.ReportProgress(GPGSIds.achievement_dont_stop_jumping, 100.0, (bool success) => {});
		}if (deaths == 100) {
			Social.ReportProgress(GPGSIds.achievement_bad_dog, 100.0, (bool success) => {});
		}
	}
}
