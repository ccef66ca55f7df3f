using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh as the host does, with saved data in memory, and drives it with the
/// host's commands.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Program.Start(RuntimePlatform.WindowsPlayer, null);
	}

	protected static string Level
	{
		get { return Application.loadedLevelName; }
	}

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands)
		{
			Program.Run(command);
		}
	}

	protected static void RunUntil(Func<bool> condition, string command = "frames 1")
	{
		for (int i = 0; i < 2000 && !condition(); i++)
		{
			Run(command);
		}
		Assert.True(condition());
	}

	// The active object of that name, or null.
	protected static GameObject Find(string name)
	{
		return Engine.Objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
	}

	protected static Vector3 At(string name)
	{
		return Find(name).transform.position;
	}

	protected static List<string> Active(string prefix)
	{
		return Engine.Objects.Where(go => go.name.StartsWith(prefix) && go.activeInHierarchy).Select(go => go.name).ToList();
	}

	// How fast the player swims in the next frame.
	protected static float Speed()
	{
		float x = At("Player").x;
		Run("frames 1");
		return (At("Player").x - x) / Time.deltaTime;
	}

	protected static Engine.ScreenItem OnScreen(string text)
	{
		return Engine.ScreenItems.FirstOrDefault(item => item.Text == text);
	}

	/// <summary>
	/// Clicks the GUI button with that text, drawing the level first where it has not been drawn.
	/// </summary>
	protected static void Press(string text)
	{
		if (OnScreen(text) == null)
		{
			Run("frames 1");
		}
		var rect = OnScreen(text).Rect;
		Run("click " + (rect.x + 1) + " " + (rect.y + rect.height / 2));
	}

	/// <summary>
	/// Loads the race as the distance menu does and runs it until the countdown has ended.
	/// </summary>
	protected static void StartRace(RaceType type, RaceDistance distance)
	{
		RaceControllerScript.SelectedRaceType = type;
		RaceControllerScript.SelectedRaceDistance = distance;
		Engine.Load("Race");
		RunUntil(() => Find("GameController").GetComponent<RaceControllerScript>().RaceStarted);
	}

	/// <summary>
	/// Puts the dogs just short of the finish spot, so that they finish in the next frame.
	/// </summary>
	protected static void ToFinish(params string[] dogs)
	{
		foreach (var dog in dogs)
		{
			Find(dog).transform.position = new Vector3(At("FinishArea").x - 0.5f, At(dog).y, 0);
		}
		Run("frames 1");
	}
}
