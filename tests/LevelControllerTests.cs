/*
 * Each test loads a level scene through Example.Load under a chosen UI culture, runs frames
 * through Example.Frame, and checks what LevelController left behind: goal text, active roots and
 * children, remainings, Time.timeScale and Application.loadedLevel. Every Load empties the shared
 * scene list through Application.LoadLevel, so each test gets fresh objects, but static values
 * such as Time.timeScale and GUI.click carry over from one load to the next.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Drives LevelController in the example's scene as the engine would. The stand-in is static, so the
// tests stay in this one class, which xunit runs one test after another.
public class LevelControllerTests
{
	static LevelController Load (int mode, int level, string culture = "en-US")
	{
		// Application.systemLanguage is derived from CurrentUICulture, so the culture is set
		// before Load calls Awake.
		CultureInfo.CurrentUICulture = new CultureInfo (culture);
		return Example.Load (mode, level);
	}

	// Runs one frame and returns what it drew.
	static string Frame (LevelController levelController, string line = "")
	{
		StringWriter drawn = new StringWriter ();
		// GUI.Box, Label and Button print to Console, so this captures one frame's drawing; an
		// empty string means nothing was drawn.
		Console.SetOut (drawn);
		Example.Frame (levelController, line);
		return drawn.ToString ();
	}

	[Fact]
	public void LanguageAtSceneStart ()
	{
		LevelController levelController = Load (1, 2);
		Frame (levelController);
		Assert.Equal ("Find The Hidden Airport", levelController.lvlGuiText.text);
		// Object.Destroy removes from the scene list, so Find returning null means the flag was
		// destroyed.
		Assert.Null (GameObject.Find ("TurkFlag"));

		levelController = Load (1, 2, "tr-TR");
		Frame (levelController);
		Assert.Equal ("Saklı pisti bul", levelController.lvlGuiText.text);
		Assert.NotNull (GameObject.Find ("TurkFlag"));
	}

	[Theory]
	[InlineData (1, "Landings StartLandingCollider")]
	[InlineData (2, "Parkurs StartLandingCollider")]
	[InlineData (3, "AIPlanes Particle StartLandingCollider")]
	[InlineData (4, "")]
	public void ModeStartTurnsOnItsRoot (int mode, string active)
	{
		LevelController levelController = Load (mode, 2);
		GameObject[] roots = { levelController.Landings, levelController.Parkurs, levelController.AIPlanes, levelController.Particle, levelController.StartLandingCollider };
		Assert.Equal (active, string.Join (" ", roots.Where (root => root.active).Select (root => root.name)));
	}

	/// <summary>
	/// remainings should match the active content, e.g. level 2 of mode 2 turns on Parkur2 with its
	/// 10 rings.
	/// </summary>
	[Theory]
	[InlineData (1, 3, "Landing3", 1)]
	[InlineData (2, 2, "Parkur2", 10)]
	[InlineData (2, 9, "Parkur3 Parkur4", 34)]
	[InlineData (2, 11, "Parkur1 Parkur2 Parkur3 Parkur4 Parkur5 Parkur6 Parkur7 Parkur8", 0)]
	[InlineData (3, 4, "Bolge4", 1)]
	[InlineData (3, 11, "Bolge5 Bolge6 Bolge7", 3)]
	[InlineData (3, 12, "Bolge1 Bolge2 Bolge3 Bolge4 Bolge5 Bolge6 Bolge7", 7)]
	public void LevelKeepsItsContent (int mode, int level, string active, int remainings)
	{
		LevelController levelController = Load (mode, level);
		Assert.Equal (active, Example.ActiveChildren (Example.ModeRoot (levelController)));
		Assert.Equal (remainings, levelController.remainings);
	}

	[Theory]
	[InlineData (2, 2, "Remaining Rings: 9")]
	[InlineData (3, 11, "Remaining Enemy: 2")]
	public void GoalCountsDownToLanding (int mode, int level, string goal)
	{
		LevelController levelController = Load (mode, level);
		Frame (levelController, "hit");
		Assert.Equal (goal, levelController.lvlGuiText.text);
		// Setting 1 lets the next hit bring remainings to 0, where the goal switches to the
		// landing text.
		levelController.remainings = 1;
		Frame (levelController, "hit");
		Assert.Equal ("Land to Your Base", levelController.lvlGuiText.text);
	}

	[Theory]
	[InlineData (1, "Label (640, 315, 640, 108) Find the hidden Airport and land")]
	[InlineData (2, "Label (640, 315, 640, 108) Pass through all the rings and land your base")]
	[InlineData (3, "Label (640, 315, 640, 108) Find and destroy all the enemy airplanes and land your base")]
	[InlineData (4, "Label (640, 423, 640, 108) FREE FLY MODE")]
	public void LevelOneInfoFreezesTimeUntilOk (int mode, string line)
	{
		LevelController levelController = Load (mode, 1);
		// Time is frozen by Awake itself, before any frame has run.
		Assert.Equal (0, Time.timeScale);
		Assert.Contains (line, Frame (levelController));
		Frame (levelController, "ok");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("", Frame (levelController));
	}

	[Fact]
	public void OtherLevelsRunAtFullTimeWithoutInfo ()
	{
		// Loading level 1 first leaves timeScale at 0, so the check below shows level 2 sets it
		// back to 1.
		Load (1, 1);
		LevelController levelController = Load (1, 2);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("", Frame (levelController));
	}

	[Fact]
	public void EscapeAsksForTheMenu ()
	{
		LevelController levelController = Load (2, 2);
		Frame (levelController);
		Assert.Equal (1, Application.loadedLevel);
		Frame (levelController, "esc");
		// Leaving scene 1 also ends the loop in Example.Main.
		Assert.Equal (0, Application.loadedLevel);
	}
}
