using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does Unity's part (and the menu's) for one level scene: builds the objects that LevelController
/// reads, calls its Awake, then runs one frame, Update then OnGUI, for each line of standard input.
/// </summary>
public static class Example
{
	// Rings of Parkur1 to Parkur8: Parkur3 and Parkur4 hold 34, Parkur5 and Parkur6 32, as levels 9 and 10 count.
	static int[] rings = { 8, 10, 16, 18, 15, 17, 20, 22 };

	static int Main (string[] args)
	{
		int mode, level;
		if (args.Length != 2 || !int.TryParse (args [0], out mode) || !int.TryParse (args [1], out level)) {
			Console.Error.WriteLine ("usage: dotnet run --project example -- MODE LEVEL, then a frame a line: ok, esc, hit or empty");
			return 2;
		}
		LevelController levelController = Load (mode, level);
		GameObject root = ModeRoot (levelController);
		string line;
		while (Application.loadedLevel == 1 && (line = Console.ReadLine ()) != null) {
			Frame (levelController, line.Trim ());
			Console.WriteLine ("goal: " + levelController.lvlGuiText.text + " | timeScale: " + Time.timeScale
				+ " | active: " + (root == null ? "" : ActiveChildren (root)) + " | remainings: " + levelController.remainings);
		}
		if (Application.loadedLevel != 1) {
			Console.WriteLine ("LoadLevel " + Application.loadedLevel);
		}
		return 0;
	}

	// Loads the level scene, scene 1, with the mode and level that the menu left on GameController, then calls Awake.
	public static LevelController Load (int mode, int level)
	{
		Application.LoadLevel (1);
		GameController gameController = new GameObject ("GameController").AddComponent<GameController> ();
		gameController.currentMode = mode;
		gameController.currentLevel = level;
		LevelController levelController = new GameObject ("LevelController").AddComponent<LevelController> ();
		// The mode roots start inactive; Awake turns on the chosen one.
		levelController.Landings = Root ("Landings", "Landing", 10, null);
		levelController.Parkurs = Root ("Parkurs", "Parkur", 8, rings);
		levelController.AIPlanes = Root ("AIPlanes", "Bolge", 7, null);
		levelController.Particle = new GameObject ("Particle") { active = false };
		levelController.StartLandingCollider = new GameObject ("StartLandingCollider");
		levelController.turkFlag = new GameObject ("TurkFlag");
		levelController.font = new Font ();
		levelController.lvlGuiText = new GameObject ("LevelText").AddComponent<GUIText> ();
		levelController.gameObject.SendMessage ("Awake");
		return levelController;
	}

	static GameObject Root (string name, string childName, int count, int[] rings)
	{
		GameObject root = new GameObject (name) { active = false };
		for (int i = 1; i <= count; i++) {
			GameObject child = new GameObject (childName + i);
			child.transform.SetParent (root.transform);
			for (int ring = 1; rings != null && ring <= rings [i - 1]; ring++) {
				new GameObject ("Ring" + ring).transform.SetParent (child.transform);
			}
		}
		return root;
	}

	// One frame: ok clicks the info panel's button, esc presses Escape, hit passes a ring or downs an enemy.
	public static void Frame (LevelController levelController, string line)
	{
		if (line == "hit") {
			levelController.remainings--;
		}
		Input.keyDown = line == "esc" ? KeyCode.Escape : KeyCode.None;
		GUI.click = line == "ok";
		levelController.gameObject.SendMessage ("Update");
		levelController.gameObject.SendMessage ("OnGUI");
	}

	// The root that the level's mode turns on; free fly (mode 4) has none.
	public static GameObject ModeRoot (LevelController levelController)
	{
		int mode = levelController.mode;
		return mode == 1 ? levelController.Landings : mode == 2 ? levelController.Parkurs : mode == 3 ? levelController.AIPlanes : null;
	}

	public static string ActiveChildren (GameObject root)
	{
		return string.Join (" ", root.transform.Cast<Transform> ().Where (child => child.gameObject.active).Select (child => child.name));
	}
}
