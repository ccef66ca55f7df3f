/*
 * Plays the game end to end through the same commands that standard input takes, plus direct
 * Engine, RaceStore and script calls. It checks the level loaded, positions, screen text, sounds
 * and stored records. A frame is 1/60 of a second here, as the timer's 1.00 after 60 frames shows,
 * so expected speeds are written as a boost less multiples of 1/60. Several tests call
 * Program.Start again to begin afresh on another platform.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void SplashLoadsTheMainMenuAfterItsTimer()
	{
		// The splash timer is two seconds, 120 frames, so the level changes between these two
		// checks.
		Run("frames 110");
		Assert.Equal("SplashScreen", Level);
		Run("frames 20");
		Assert.Equal("MainMenu", Level);
	}

	[Fact]
	public void MainMenuButtonsLoadTheirLevels()
	{
		// Pairs of a button label and the level it should load; Play leads to EventMenu.
		var choices = new[] { "Play", "EventMenu", "Trophies", "Trophies", "Options", "Options", "About", "About" };
		for (int i = 0; i < choices.Length; i += 2)
		{
			Engine.Load("MainMenu");
			Press(choices[i]);
			Assert.Equal(choices[i + 1], Level);
		}
	}

	[Fact]
	public void RaceSetupPicksTypeAndDistanceAndBackGoesUp()
	{
		Engine.Load("EventMenu");
		Press("Back");
		Assert.Equal("MainMenu", Level);
		Engine.Load("EventMenu");
		Press("Bone Tap");
		Press("Back");
		Assert.Equal("EventMenu", Level);
		Press("Number Tap");
		Press("200 Meter");
		Assert.Equal("Race", Level);
		Assert.Equal(RaceType.NumberTap, RaceControllerScript.SelectedRaceType);
		Assert.Equal(RaceDistance.E200, RaceControllerScript.SelectedRaceDistance);
	}

	[Fact]
	public void RaceShowsItsSetupAndStartsAfterTheCountdown()
	{
		// The choices are static, so they are set before loading the race that reads them.
		RaceControllerScript.SelectedRaceType = RaceType.PawTap;
		RaceControllerScript.SelectedRaceDistance = RaceDistance.E200;
		Engine.Load("Race");
		Run("frames 1");
		Assert.Equal(new[] { "MotivatorPawTap" }, Active("Motivator"));
		Assert.Equal(new[] { "PoolMeter50", "PoolMeter100", "PoolMeter200" }, Active("PoolMeter"));
		Assert.Equal(At("Meter200Finish"), At("FinishArea"));

		var controller = Find("GameController").GetComponent<RaceControllerScript>();
		var countDown = Find("CountDown").GetComponent<GUIText>();
		// The countdown starts faded. The loop collects each new text until the CountDown object
		// is gone, checking that the race has not begun meanwhile.
		Assert.True(countDown.color.a < 1);
		var shown = new List<string>();
		while (Find("CountDown") != null)
		{
			Assert.False(controller.RaceStarted);
			if (!shown.Contains(countDown.text))
			{
				shown.Add(countDown.text);
			}
			Run("frames 1");
		}
		Assert.Equal(new[] { "3", "2", "1", "Start!" }, shown);
		Assert.Equal(1, Find("SoundStartingPistol").audio.timesPlayed);
		Assert.True(controller.RaceStarted);
	}

	[Fact]
	public void OpponentsSwimAndTheTimerAndSwimLaneFollowTheRace()
	{
		StartRace(RaceType.FastTap, RaceDistance.E50);
		// Without Fire1 on a desktop the player stays at 0 while the opponents swim.
		Run("frames 60");
		Assert.Equal(0, At("Player").x);
		Assert.True(At("Opponent1").x > 0);
		Assert.Equal("1.00", Find("Timer").GetComponent<GUIText>().text);
		// A dog finished in this frame is timed before its own Update has run.
		var opponent = Find("Opponent3").GetComponent<OpponentScript>();
		opponent.Finished = true;
		Assert.Equal(1, opponent.GetRaceTime(), 3);

		Run("hold 480");
		Assert.True(Find("Player").GetComponent<PlayerScript>().Finished);
		Assert.True(At("Player").x > At("Meter50Finish").x - 1);
		// The lane runs 0.252 long from 0.117 left of its object, from start to finish.
		float lane = At("SwimLane").x - 0.117f + 0.252f * At("Player").x / At("Meter50Finish").x;
		// For example, with the player on the 12.5 finish and the lane at x 0, the marker is at
		// -0.117+0.252, that is 0.135.
		Assert.Equal(lane, At("SwimLanePlayerDog").x, 4);
	}

	[Fact]
	public void FastTapBoostsWhileHeldOnADesktopAndOnEachTouchOnAPhone()
	{
		StartRace(RaceType.FastTap, RaceDistance.E50);
		Run("hold 30");
		Assert.True(At("Player").x > 0);

		Program.Start(RuntimePlatform.LinuxPlayer, null);
		StartRace(RaceType.FastTap, RaceDistance.E50);
		Run("hold 30");
		Assert.True(At("Player").x > 0);

		Program.Start(RuntimePlatform.Android, null);
		StartRace(RaceType.FastTap, RaceDistance.E50);
		Run("hold 30");
		Assert.Equal(0, At("Player").x);
		Run("tap");
		// On Android holding does nothing; one tap gives a 0.5 boost less 1/60.
		Assert.Equal(0.5f - 1 / 60f, Speed(), 3);
	}

	[Fact]
	public void BoneTapBoostsMostInGreenLessInYellowAndSlowsElsewhere()
	{
		StartRace(RaceType.BoneTap, RaceDistance.E50);
		float start = At("Bone").x;
		Run("frames 1");
		Assert.NotEqual(start, At("Bone").x);

		Run("tap");
		// The bone starts in the green zone, worth 2. Past the green boundary the yellow zone adds
		// 1.325, and past the yellow one a tap costs 0.3.
		Assert.Equal(2 - 1 / 60f, Speed(), 3);
		RunUntil(() => At("Bone").x > At("RightGreenBoundary").x + 0.1f);
		float speed = Speed();
		Run("tap");
		Assert.Equal(speed + 1.325f - 2 / 60f, Speed(), 3);
		RunUntil(() => At("Bone").x > At("RightYellowBoundary").x + 0.1f);
		speed = Speed();
		Run("tap");
		Assert.Equal(speed - 0.3f - 2 / 60f, Speed(), 3);

		Program.Start(RuntimePlatform.LinuxPlayer, null);
		StartRace(RaceType.BoneTap, RaceDistance.E50);
		Run("tap", "frames 1");
		Assert.True(At("Player").x > 0);
	}

	[Fact]
	public void TappingThePawPrintHidesItShowsAnotherAndBoosts()
	{
		StartRace(RaceType.PawTap, RaceDistance.E50);
		Run("frames 1");
		var shown = Active("PawPrint");
		Assert.Single(shown);
		// Tapping the one shown print hides it, shows a different one and boosts by 1.5.
		Run("tap " + shown[0]);
		var next = Active("PawPrint");
		Assert.Single(next);
		Assert.NotEqual(shown[0], next[0]);
		Assert.Equal(1.5f - 1 / 60f, Speed(), 3);
	}

	[Fact]
	public void NumbersAreTappedInOrderWithARingOnAWrongOneAndANewRoundAfterNine()
	{
		StartRace(RaceType.NumberTap, RaceDistance.E50);
		Run("frames 1");
		Assert.Equal(9, Active("Number").Count);
		// A correct tap hides the number and boosts by 3, and a wrong one moves the ring onto it.
		// Tapping 2 to 9 ends the round, bringing all nine back without the ring.
		Run("tap Number1");
		Assert.Null(Find("Number1"));
		Assert.Equal(3 - 2 / 60f, Speed(), 3);
		Run("tap Number3");
		Assert.Equal(At("Number3"), At("NumberRing"));
		for (int i = 2; i <= 9; i++)
		{
			Run("tap Number" + i);
		}
		Assert.Equal(9, Active("Number").Count);
		Assert.Null(Find("NumberRing"));
	}

	[Fact]
	public void AWinShowsTheTrophyCheersKeepsTheRecordAndSwapsTheButtons()
	{
		StartRace(RaceType.FastTap, RaceDistance.E50);
		// Holds Fire1 one frame at a time until RetryButton appears, which marks the end of the
		// race.
		RunUntil(() => Find("RetryButton") != null, "hold 1");
		var player = At("Player");
		// The gold trophy lands one unit below the player and the FastTap emblem a quarter above
		// the trophy, while the other emblems stay at y -100.
		Assert.Equal(new Vector3(player.x, player.y - 1, player.z), At("trophy_gold"));
		Assert.Equal(player.y - 0.75f, At("emblem_fasttap_gold").y);
		Assert.Equal(-100, At("emblem_123_gold").y);
		Assert.Equal(1, Find("SoundCheer").audio.timesPlayed);
		Assert.Equal(Medal.Gold, RaceStore.GetMedalForRace(RaceType.FastTap, RaceDistance.E50));
		Assert.Equal(Find("Player").GetComponent<PlayerScript>().GetRaceTime(), RaceStore.BestTime(RaceType.FastTap, RaceDistance.E50));
		Assert.NotNull(OnScreen("New Record Time!!!"));
		// Where keeps the list's order, so this checks exactly which of the four buttons exist.
		Assert.Equal(new[] { "MenuButton", "RetryButton" }, new[] { "MenuButton", "PauseButton", "PlayButton", "RetryButton" }.Where(b => Find(b) != null));

		// Scored before the player's own Update in the frame it finishes, the time is still right.
		StartRace(RaceType.FastTap, RaceDistance.E50);
		Run("frames 60");
		Find("Player").GetComponent<PlayerScript>().Finished = true;
		Find("GameController").SendMessage("Update", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(1, RaceStore.BestTime(RaceType.FastTap, RaceDistance.E50), 3);
	}

	[Fact]
	public void PauseStopsTheRacePlayResumesRetryRestartsAndMenuLeaves()
	{
		StartRace(RaceType.FastTap, RaceDistance.E50);
		// Pausing at frame 30 freezes the opponents, the player and the timer, even with Fire1
		// held; Menu, Play and Retry then show instead of Pause.
		Run("frames 30", "tap PauseButton");
		float x = At("Opponent1").x;
		string time = Find("Timer").GetComponent<GUIText>().text;
		Run("hold 60");
		Assert.Equal(x, At("Opponent1").x);
		Assert.Equal(0, At("Player").x);
		Assert.Equal(time, Find("Timer").GetComponent<GUIText>().text);
		Assert.Equal(new[] { "MenuButton", "PlayButton", "RetryButton" }, Active("").Where(b => b.EndsWith("Button")).OrderBy(b => b));

		Run("tap PlayButton", "frames 1");
		Assert.True(At("Opponent1").x > x);
		Assert.Equal(new[] { "PauseButton" }, Active("").Where(b => b.EndsWith("Button")));

		// Retry reloads the race from the start with the same static choices, so the FastTap
		// motivator is active again.
		Run("tap PauseButton", "tap RetryButton", "frames 1");
		Assert.Equal("Race", Level);
		Assert.Equal(0, At("Opponent1").x);
		Assert.Equal(new[] { "MotivatorFastTap" }, Active("Motivator"));
		Run("tap PauseButton", "tap MenuButton");
		Assert.Equal("MainMenu", Level);
	}

	[Fact]
	public void GalleryShowsTheStoredMedalsAndTheArrowsMoveTheViewWrapping()
	{
		RaceStore.StoreRaceMedalIfNecessary(Medal.Silver, RaceType.PawTap, RaceDistance.E100);
		Engine.Load("Trophies");
		Run("frames 1");
		Assert.Equal(new[] { "trophy_silver", "emblem_pawprint_silver" }, Children("Trophy100MeterPawTap"));
		Assert.Equal(new[] { "trophy_none" }, Children("Trophy100MeterBoneTap"));

		// From the 50 metre stop the left arrow wraps to 400, the right arrow wraps back to 50,
		// then goes on to 100; 120 frames give the camera two seconds to settle.
		Run("tap LeftArrow", "frames 120");
		Assert.Equal(At("Camera400Meter").x, At("Camera").x, 1);
		Run("tap RightArrow", "frames 120");
		Assert.Equal(At("Camera50Meter").x, At("Camera").x, 1);
		Run("tap RightArrow", "frames 120");
		Assert.Equal(At("Camera100Meter").x, At("Camera").x, 1);
		Press("Back");
		Assert.Equal("MainMenu", Level);
	}

	[Fact]
	public void SwipesMoveTheGalleryOnAPhone()
	{
		Program.Start(RuntimePlatform.Android, null);
		Engine.Load("Trophies");
		Run("frames 1");
		Assert.Null(Find("LeftArrow"));
		// On Android the arrows are gone; a right swipe moves the view as the left arrow does, and
		// a left swipe as the right arrow does.
		Run("swipe right", "frames 120");
		Assert.Equal(At("Camera400Meter").x, At("Camera").x, 1);
		Run("swipe left", "frames 120");
		Assert.Equal(At("Camera50Meter").x, At("Camera").x, 1);

		// A touch that begins and ends at the same point is no swipe and leaves the view where it
		// is.
		var touch = new Touch { phase = TouchPhase.Began, position = new Vector2(600, 400) };
		Engine.Touches.Add(touch);
		Run("frames 1");
		touch.phase = TouchPhase.Ended;
		Engine.Touches.Add(touch);
		Run("frames 120");
		Assert.Equal(At("Camera50Meter").x, At("Camera").x, 1);
	}

	[Fact]
	public void OptionsToggleSoundAndCycleDifficultyWhichRacesThenUse()
	{
		Engine.Load("Options");
		// Pressing the labels changes the settings, and reloading Options shows they were kept.
		// The later race finds sound off, and Medium divides the boost of 3 by 3.
		Press("Sound is ON");
		Press("Difficulty is Easy");
		Engine.Load("Options");
		Run("frames 1");
		Assert.NotNull(OnScreen("Sound is OFF"));
		Assert.NotNull(OnScreen("Difficulty is Medium"));
		Press("Delete Game Data");
		Assert.Equal("ConfirmDelete", Level);
		Engine.Load("Options");
		Press("Back");
		Assert.Equal("MainMenu", Level);

		StartRace(RaceType.NumberTap, RaceDistance.E50);
		Assert.True(AudioListener.pause);
		Run("frames 1", "tap Number1");
		Assert.Equal(3f / 3 - 2 / 60f, Speed(), 3);
	}

	[Fact]
	public void ConfirmDeleteYesDeletesAllSavedDataAndNoOrBackKeepIt()
	{
		RaceStore.SetSound(false);
		RaceStore.SetDifficulty(Difficulty.Hard);
		RaceStore.StoreRaceMedalIfNecessary(Medal.Gold, RaceType.BoneTap, RaceDistance.E400);
		RaceStore.NewBestTime(RaceType.BoneTap, RaceDistance.E400, 20);
		// No and Back both return to Options and keep the data, as the next pass checks; Yes also
		// returns there but restores every default.
		foreach (var answer in new[] { "No", "Back", "Yes" })
		{
			Assert.Equal(Difficulty.Hard, RaceStore.GetDifficulty());
			Engine.Load("ConfirmDelete");
			Press(answer);
			Assert.Equal("Options", Level);
		}
		Assert.True(RaceStore.IsSoundOn());
		Assert.Equal(Difficulty.Easy, RaceStore.GetDifficulty());
		Assert.Equal(Medal.None, RaceStore.GetMedalForRace(RaceType.BoneTap, RaceDistance.E400));
		Assert.Equal(float.MaxValue, RaceStore.BestTime(RaceType.BoneTap, RaceDistance.E400));
	}

	[Fact]
	public void CreditsFadeEachNameOutAndInAgainInTurn()
	{
		Engine.Load("About");
		var names = new[] { "Alex", "Sam", "Robin", "Kim", "Alex" };
		// Each name must be at full alpha when its turn comes, then fade below 1, and by then the
		// previous name must be back above 0.99. The last entry repeats the first, so the credits
		// loop.
		RunUntil(() => OnScreen("Alex") != null && OnScreen("Alex").Color.a < 1);
		for (int i = 1; i < names.Length; i++)
		{
			Assert.Equal(1, OnScreen(names[i]).Color.a);
			RunUntil(() => OnScreen(names[i]).Color.a < 1);
			Assert.True(OnScreen(names[i - 1]).Color.a > 0.99f);
		}
		Press("Back");
		Assert.Equal("MainMenu", Level);
	}

	[Fact]
	public void SavedDataIsThereWhenTheGameStartsAgain()
	{
		string file = Path.GetTempFileName();
		Program.Start(RuntimePlatform.WindowsPlayer, file);
		StartRace(RaceType.FastTap, RaceDistance.E50);
		RunUntil(() => Find("RetryButton") != null, "hold 1");
		float time = RaceStore.BestTime(RaceType.FastTap, RaceDistance.E50);
		Engine.Load("Options");
		Press("Sound is ON");
		Press("Difficulty is Easy");

		// A second start on the same file acts as a fresh launch: the medal, best time, sound and
		// difficulty must all come back.
		Program.Start(RuntimePlatform.WindowsPlayer, file);
		File.Delete(file);
		Assert.Equal(Medal.Gold, RaceStore.GetMedalForRace(RaceType.FastTap, RaceDistance.E50));
		Assert.Equal(time, RaceStore.BestTime(RaceType.FastTap, RaceDistance.E50));
		Assert.False(RaceStore.IsSoundOn());
		Assert.Equal(Difficulty.Medium, RaceStore.GetDifficulty());
	}

	static string[] Children(string trophy)
	{
		// Iterating a Transform gives its direct children in order; activeSelf reads each child's
		// own flag, not its parents'.
		return Find(trophy).transform.OfType<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name).ToArray();
	}
}
