/*
 * Turns a level name into a fresh set of game objects: Build switches on the name, each menu gets
 * a single script, and Race and Trophies lay out their scenes at fixed coordinates. Every object
 * comes from Make, Dog or Sound. Set fills inspector fields whose names are built from Distances
 * and RaceTypes, so those arrays, the object names and the scripts' field names must agree.
 * Program.Start installs Build as Engine.Loader, so each Engine.Load ends here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds each level that the scripts load by name, in place of the engine's scenes: just the
/// objects, components, names, tags and inspector fields that its scripts use, with no art.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Distances in metres, kept as text because they are pasted into object and field names; Race
	/// parses them for finish positions, and Trophies lays its sections out in this order.
	/// </summary>
	static readonly string[] Distances = { "50", "100", "200", "400" };
	/// <summary>
	/// The left-to-right order of the trophies within each distance's section; each name also ends
	/// a TrophiesScript field name.
	/// </summary>
	static readonly string[] RaceTypes = { "BoneTap", "FastTap", "NumberTap", "PawTap" };

	/// <summary>
	/// A name with no case throws ArgumentException instead of giving an empty level.
	/// </summary>
	public static void Build(string level)
	{
		Console.WriteLine("level " + level);
		switch (level)
		{
		case "SplashScreen":
			var splash = Make(level);
			splash.AddComponent<GUITexture>();
			var splashScript = splash.AddComponent<SplashScreenScript>();
			// In seconds; the splash test expects the menu between frame 110 and frame 130, at the
			// 60 frames a second its timer checks imply.
			splashScript.timer = 2;
			splashScript.levelToLoad = "MainMenu";
			break;
		case "MainMenu":
			Make(level).AddComponent<MainMenuScript>();
			break;
		case "EventMenu":
			Make(level).AddComponent<EventMenuScript>();
			break;
		case "DistanceMenu":
			Make(level).AddComponent<DistanceMenuScript>();
			break;
		case "Options":
			Make(level).AddComponent<OptionsScript>();
			break;
		case "ConfirmDelete":
			Make(level).AddComponent<ConfirmDeleteScript>();
			break;
		case "About":
			Make(level).AddComponent<AboutScript>();
			break;
		case "Race":
			Race();
			break;
		case "Trophies":
			Trophies();
			break;
		default:
			throw new ArgumentException("no level named " + level);
		}
	}

	static void Race()
	{
		// The player's lane is y 0; the loop below puts the opponents at y 1.5, 3 and 4.5, with x
		// speeds 0.013, 0.014 and 0.015.
		var player = Dog("Player", 0);
		var playerScript = player.AddComponent<PlayerScript>();
		playerScript.SoundSplash1Object = Sound("SoundSplash1");
		playerScript.SoundSplash2Object = Sound("SoundSplash2");
		playerScript.SoundSplash3Object = Sound("SoundSplash3");
		var opponents = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Each its own speed, all slower than a player holding Fire1 on Easy.
			opponents[i] = Dog("Opponent" + (i + 1), 1.5f * (i + 1));
			opponents[i].AddComponent<OpponentScript>().speed = new Vector3(0.013f + 0.001f * i, 0, 0);
		}

		var controller = Make("GameController", tag: "GameController");
		var race = controller.AddComponent<RaceControllerScript>();
		race.Player = player;
		race.Opponent1 = opponents[0];
		race.Opponent2 = opponents[1];
		race.Opponent3 = opponents[2];
		race.SoundCheerObject = Sound("SoundCheer");
		race.SoundWhimperObject = Sound("SoundWhimper");

		// The motivators stay inactive until the controller picks one.
		race.MotivatorFastTap = Make("MotivatorFastTap", active: false);
		race.MotivatorFastTap.AddComponent<FastTapScript>().playerDog = player;

		race.MotivatorBoneTap = Make("MotivatorBoneTap", active: false);
		var boneTap = race.MotivatorBoneTap.AddComponent<BoneTapScript>();
		boneTap.playerDog = player;
		// These are children of the inactive motivator on row y -3, so they stay hidden until it
		// is activated. The bone starts at x 0, the green zone spans ±0.5, the yellow zone reaches
		// ±1.5, and the outer boundaries are at ±3.
		boneTap.Bone = Make("Bone", 0, -3, race.MotivatorBoneTap);
		boneTap.LeftBoundary = Make("LeftBoundary", -3, -3, race.MotivatorBoneTap);
		boneTap.LeftYellowBoundary = Make("LeftYellowBoundary", -1.5f, -3, race.MotivatorBoneTap);
		boneTap.LeftGreenBoundary = Make("LeftGreenBoundary", -0.5f, -3, race.MotivatorBoneTap);
		boneTap.RightGreenBoundary = Make("RightGreenBoundary", 0.5f, -3, race.MotivatorBoneTap);
		boneTap.RightYellowBoundary = Make("RightYellowBoundary", 1.5f, -3, race.MotivatorBoneTap);
		boneTap.RightBoundary = Make("RightBoundary", 3, -3, race.MotivatorBoneTap);

		race.MotivatorPawTap = Make("MotivatorPawTap", active: false);
		race.MotivatorPawTap.AddComponent<PawTapScript>().playerDog = player;
		for (int i = 1; i <= 3; i++)
		{
			// Paw prints at x -2, 0 and 2 on row y -3, tagged PawPrint; PawTapScript gets no
			// direct reference to them.
			Make("PawPrint" + i, 2 * i - 4, -3, race.MotivatorPawTap, "PawPrint").AddComponent<PawPrintScript>();
		}

		race.MotivatorNumberTap = Make("MotivatorNumberTap", active: false);
		var numberTap = race.MotivatorNumberTap.AddComponent<NumberTapScript>();
		numberTap.PlayerDog = player;
		for (int i = 1; i <= 9; i++)
		{
			// The slots make a grid of three by three.
			var number = Make("Number" + i, (i - 1) % 3 - 1, (i - 1) / 3 - 4, race.MotivatorNumberTap);
			var numberScript = number.AddComponent<NumberScript>();
			numberScript.NumberTap = race.MotivatorNumberTap;
			numberScript.Number = i;
			Set(numberTap, "Number" + i, number);
		}
		numberTap.NumberRing = Make("NumberRing", 0, 0, race.MotivatorNumberTap, active: false);

		// A finish spot every 12.5 units for 50 m, further along x for each distance.
		foreach (var distance in Distances)
		{
			// Dividing by 4 gives x 12.5, 25, 50 and 100; pool meters go at y -1 and finish spots
			// at y 2.25.
			float x = int.Parse(distance) / 4f;
			Set(race, "PoolMeter" + distance, Make("PoolMeter" + distance, x, -1));
			Set(race, "Meter" + distance + "Finish", Make("Meter" + distance + "Finish", x, 2.25f));
		}
		// Starts at the origin; the race test finds it on the chosen distance's finish spot after
		// one frame. Its trigger is 10 tall, more than the lanes' spread from y 0 to 4.5.
		race.FinishArea = Make("FinishArea");
		race.FinishArea.AddComponent<FinishLineScript>();
		var finishCollider = race.FinishArea.AddComponent<Collider2D>();
		finishCollider.isTrigger = true;
		finishCollider.size = new Vector2(1, 10);

		var countDown = Make("CountDown");
		countDown.AddComponent<GUIText>();
		countDown.AddComponent<CountDownScript>().SoundStartingPistolObject = Sound("SoundStartingPistol");

		var timer = Make("Timer");
		timer.AddComponent<GUIText>();
		timer.AddComponent<TimerScript>().Player = player;

		// A small copy of the race at y 7: its markers, all children starting at (0,7), follow the
		// dogs' progress from StartingLine to FinishLine, as the race test's lane formula checks.
		var swimLane = Make("SwimLane", 0, 7);
		var swimLaneScript = swimLane.AddComponent<SwimLaneScript>();
		swimLaneScript.StartingLine = Make("StartingLine");
		swimLaneScript.FinishLine = race.FinishArea;
		swimLaneScript.PlayerDog = player;
		swimLaneScript.SwimLanePlayerDog = Make("SwimLanePlayerDog", 0, 7, swimLane);
		for (int i = 1; i <= 3; i++)
		{
			Set(swimLaneScript, "OpponentDog" + i, opponents[i - 1]);
			Set(swimLaneScript, "SwimLaneOpponentDog" + i, Make("SwimLaneOpponentDog" + i, 0, 7, swimLane));
		}

		// Fifteen parts, with no trophy_none in a race, all starting at the origin; the tests find
		// the won medal's trophy one unit below the player, and every part at y -100 after a loss.
		var trophy = Make("Trophy", tag: "Trophy");
		trophy.AddComponent<InRaceTrophyScript>();
		foreach (var part in TrophyParts(false))
		{
			Make(part, 0, 0, trophy);
		}
		Make("DogLose", -100, -100, tag: "DogLose");

		// Only PauseButton starts active; the pause and play scripts each get the other three
		// buttons, so either can swap which ones are shown.
		var pauseButton = Make("PauseButton");
		var playButton = Make("PlayButton", active: false);
		var retryButton = Make("RetryButton", active: false);
		var menuButton = Make("MenuButton", active: false);
		var pause = pauseButton.AddComponent<PauseButtonScript>();
		pause.PlayButton = playButton;
		pause.RetryButton = retryButton;
		pause.MenuButton = menuButton;
		var play = playButton.AddComponent<PlayButtonScript>();
		play.PauseButton = pauseButton;
		play.RetryButton = retryButton;
		play.MenuButton = menuButton;
		retryButton.AddComponent<RetryButtonScript>();
		menuButton.AddComponent<MenuButtonScript>();

		var buttons = Make("GameButtonController").AddComponent<GameButtonController>();
		buttons.RaceController = controller;
		buttons.PlayButton = playButton;
		buttons.PauseButton = pauseButton;
		buttons.RetryButton = retryButton;
		buttons.MenuButton = menuButton;
	}

	static void Trophies()
	{
		var camera = Make("Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();

		var gallery = Make("Trophies");
		var trophies = gallery.AddComponent<TrophiesScript>();
		gallery.AddComponent<SwipeScript>();
		trophies.CameraLeftEdge = Make("CameraLeftEdge", -20);
		for (int i = 0; i < Distances.Length; i++)
		{
			// Camera stops at x 0, 20, 40 and 60 for 50 to 400 metres; the edges at -20 and 80 lie
			// one section beyond the ends.
			Set(trophies, "Camera" + Distances[i] + "Meter", Make("Camera" + Distances[i] + "Meter", 20 * i));
			for (int j = 0; j < RaceTypes.Length; j++)
			{
				string name = "Trophy" + Distances[i] + "Meter" + RaceTypes[j];
				// x is 20i+4j-6, so within a section the trophies stand at -6, -2, 2 and 6; the
				// 100 metre PawTap one (i 1, j 3) is at 26, and its sixteen parts share that x.
				var trophy = Make(name, 20 * i + 4 * j - 6);
				trophy.AddComponent<TrophyScript>();
				foreach (var part in TrophyParts(true))
				{
					Make(part, 20 * i + 4 * j - 6, 0, trophy);
				}
				Set(trophies, name, trophy);
			}
		}
		trophies.CameraRightEdge = Make("CameraRightEdge", 80);

		var leftArrow = Make("LeftArrow", -8, -3).AddComponent<CameraMoveScript>();
		leftArrow.IsLeft = true;
		leftArrow.MessageTarget = gallery;
		Make("RightArrow", 8, -3).AddComponent<CameraMoveScript>().MessageTarget = gallery;
	}

	/// <summary>
	/// The names of a trophy's children: a trophy for each medal, and an emblem for each race type
	/// and medal.
	/// </summary>
	static IEnumerable<string> TrophyParts(bool withNone)
	{
		// Trophies come first, then trophy_none if asked, then twelve emblems grouped by emblem:
		// 15 names, or 16 with withNone.
		var medals = new[] { "gold", "silver", "bronze" };
		foreach (var medal in medals)
		{
			yield return "trophy_" + medal;
		}
		if (withNone)
		{
			yield return "trophy_none";
		}
		foreach (var emblem in new[] { "123", "dogbone", "fasttap", "pawprint" })
		{
			foreach (var medal in medals)
			{
				yield return "emblem_" + emblem + "_" + medal;
			}
		}
	}

	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, string tag = null, bool active = true)
	{
		var gameObject = new GameObject(name);
		gameObject.tag = tag;
		gameObject.transform.position = new Vector3(x, y, 0);
		gameObject.transform.parent = parent == null ? null : parent.transform;
		gameObject.SetActive(active);
		return gameObject;
	}

	static GameObject Dog(string name, float y)
	{
		var dog = Make(name, 0, y);
		dog.AddComponent<Animator>();
		dog.AddComponent<Collider2D>();
		return dog;
	}

	static GameObject Sound(string name)
	{
		var sound = Make(name);
		sound.AddComponent<AudioSource>();
		return sound;
	}

	// Sets an inspector field by its name.
	static void Set(object script, string field, object value)
	{
		// GetField(string) finds only public fields: a wrong or non-public name gives null, and
		// SetValue then throws NullReferenceException; a value of the wrong type throws
		// ArgumentException.
		script.GetType().GetField(field).SetValue(script, value);
	}
}
