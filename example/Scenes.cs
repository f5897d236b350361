/*
 * Builds each scene in code: Register maps scene names to builder methods, and
 * Application.LoadLevel clears the old objects and runs the builder for the name. The builders
 * create named objects, add the game's components and wire their public fields, which is in time
 * because Awake and Start run only on the next engine frame.
 */
using UnityEngine;
using UnityEngine.UI;

// The scenes, built in code; blank objects and sprites stand for the art.
public static class Scenes {

	public static void Register(){
		// The loading and Credits scenes hold only the menus object.
		Application.scenes ["loading"] = MenusObject;
		Application.scenes ["Credits"] = MenusObject;
		Application.scenes ["menu"] = Menu;
		Application.scenes ["pooch"] = Pooch;
	}

	static void MenusObject(){
		new GameObject ("menus").AddComponent<Menus> ();
	}

	static GameObject Place(string name, float x, float y){
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, 0);
		return o;
	}

	static Button MakeButton(string name, Transform parent){
		GameObject o = new GameObject (name);
		o.transform.parent = parent;
		o.AddComponent<Image> ();
		return o.AddComponent<Button> ();
	}

	static Text MakeText(string name){
		return new GameObject (name).AddComponent<Text> ();
	}

	static AudioSource Sound(string name){
		return new GameObject (name).AddComponent<AudioSource> ();
	}

	static void Menu(){
		MenusObject ();
		GooglePlayServices services = new GameObject ("playServices").AddComponent<GooglePlayServices> ();
		services.button = MakeButton ("Login", null);
		services.leaderboards = MakeButton ("LeaderBoards", null);
		services.achievements = MakeButton ("Achievements", null);
		services.login_button = new Sprite { name = "login" };
		services.logoff_button = new Sprite { name = "logoff" };
		// Button names matter, because the host's press command calls the method named after the
		// button.
		MakeButton ("PlayAgain", null);
		MakeButton ("Credits", null);
		MakeButton ("Quit", null);
	}

	static void Pooch(){
		MenusObject ();
		Place ("grass_1", -2.05f, -3.5f).AddComponent<DogRun> ();
		Place ("grass_2", 4f, -3.5f).AddComponent<grassSpeed> ();
		Place ("cloud", 1.4f, -1.5f).AddComponent<Clouds> ();
		GameObject can = Place ("can", 1.4f, -3.320699f);
		can.tag = "Can";
		can.AddComponent<Collider2D> ();
		can.AddComponent<Trash> ().pointSFX = Sound ("point");
		GameObject tree = new GameObject ("tree");
		tree.AddComponent<Collider2D> ();
		tree.AddComponent<Trees> ();
		// Removed from the object list, the tree is a template that no frame updates and Find
		// never returns; only copies made from it by Instantiate, named tree(Clone), take part.
		Engine.objects.Remove (tree);
		Place ("spawner", 1.4f, -2.6f).AddComponent<Spawn> ().obj = new GameObject[] { tree };
		Place ("destroyer", -7.5f, -3f).AddComponent<Destroyer> ();
		GameObject dog = Place ("dog", -4.7f, -2.9f);
		dog.tag = "Player";
		dog.AddComponent<Rigidbody2D> ();
		dog.AddComponent<Collider2D> ();
		dog.AddComponent<Animator> ();
		GameObject canvas = new GameObject ("gameOver");
		canvas.AddComponent<Canvas> ();
		MakeButton ("PlayAgain", canvas.transform);
		MakeButton ("Menu", canvas.transform);
		// Hiding the canvas also hides its child buttons, so press Menu and press PlayAgain reach
		// them only after the canvas is shown.
		canvas.SetActive (false);
		DogRunning running = dog.AddComponent<DogRunning> ();
		running.Score = MakeText ("Score");
		running.highScore = MakeText ("highScore");
		running.jumpSFX = Sound ("jump");
		running.hitSFX = Sound ("hit");
		running.bgSound = Sound ("music");
		running.gameOverCanvas = canvas;
	}
}
