/*
 * Runs the example as a text-driven game loop: Main registers the scenes, loads the scene named by
 * the first argument or "loading", and feeds each console line to Run until input ends or
 * Application.quit is set. Run turns a command and an object name into input flags or messages to
 * behaviours, then advances the engine one frame; the tests call Run directly.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The host: it plays the engine's part, loading a scene and running frames from typed commands.
public static class Program {

	static void Main(string[] args){
		Scenes.Register ();
		Application.LoadLevel (args.Length > 0 ? args [0] : "loading");
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	public static void Run(string line){
		string[] words = line.Split (new[] { ' ' }, 2);
		string name = words.Length > 1 ? words [1] : "";
		GameObject target = GameObject.Find (name);
		switch (words [0]) {
		case "wait" when int.TryParse (name, out int frames):
			for (; frames > 0; frames--) {
				Engine.Frame ();
			}
			return;
		case "click":
			Input.mouse = true;
			break;
		case "escape":
			Input.key = KeyCode.Escape;
			break;
		// Pressing calls the method named after the button, so "press Quit" calls Quit on every
		// active behaviour that has one.
		case "press" when target?.GetComponent<Button> () is Button button:
			if (button.interactable) {
				Send (null, name);
			}
			break;
		case "hit" when target != null:
			Send ("dog", "OnCollisionEnter2D", new Collision2D { gameObject = target });
			break;
		case "enter" when target?.GetComponent<Collider2D> () is Collider2D collider:
			Send ("destroyer", "OnTriggerEnter2D", collider);
			break;
		case "show" when target != null:
			Console.WriteLine (name + " " + target.transform.position + string.Concat (Engine.Behaviours ().Where (b => b.gameObject == target)
				.SelectMany (b => b.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select (f => " " + f.Name + "=" + f.GetValue (b)))));
			return;
		default:
			Console.WriteLine ("skipped: " + line);
			return;
		}
		// Every command except wait, show and a skipped line ends with exactly one frame.
		Engine.Frame ();
	}

	static void Send(string to, string method, params object[] args){
		foreach (MonoBehaviour b in Engine.Behaviours ()) {
			if (to == null || b.gameObject.name == to) {
				Engine.Call (b, method, args);
			}
		}
	}
}
