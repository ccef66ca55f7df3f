/*
 * Checks single rules behind the game's jobs: how finishing order becomes a medal, and when a time
 * is a record. It also checks the default settings and their cycle, the Hard boost, how number
 * rounds restart and where the bone turns.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
	[Theory]
	[InlineData(0, 0, Medal.Gold)]
	[InlineData(1, 0, Medal.Silver)]
	[InlineData(1, 1, Medal.Bronze)]
	[InlineData(3, 0, Medal.None)]
	public void MedalCountsOpponentsStrictlySlowerAndNeverReplacesABetterOne(int ahead, int tied, Medal medal)
	{
		RaceStore.StoreRaceMedalIfNecessary(Medal.Silver, RaceType.FastTap, RaceDistance.E50);
		StartRace(RaceType.FastTap, RaceDistance.E50);
		var opponents = new[] { "Opponent1", "Opponent2", "Opponent3" };
		// Opponents in ahead reach the finish first. The tied ones finish in the same call as the
		// player and do not count as ahead, so one ahead and one tied gives bronze.
		ToFinish(opponents.Take(ahead).ToArray());
		ToFinish(opponents.Skip(ahead).Take(tied).Concat(new[] { "Player" }).ToArray());

		var player = At("Player");
		var below = new Vector3(player.x, player.y - 1, player.z);
		if (medal == Medal.None)
		{
			Assert.Equal(below, At("DogLose"));
			Assert.Equal(1, Find("SoundWhimper").audio.timesPlayed);
			Assert.All(Find("Trophy").transform.OfType<Transform>(), part => Assert.Equal(-100, part.position.y));
		}
		else
		{
			Assert.Equal(below, At("trophy_" + medal.ToString().ToLower()));
		}
		// A silver was stored first and is never replaced by a worse medal; the comparison relies
		// on better medals having larger Medal values.
		var best = medal > Medal.Silver ? medal : Medal.Silver;
		Assert.Equal(best, RaceStore.GetMedalForRace(RaceType.FastTap, RaceDistance.E50));
	}

	[Fact]
	public void OnlyAStrictlyBetterTimeIsANewRecord()
	{
		string file = Path.GetTempFileName();
		// The same race from a fresh start takes the same time again; a quicker one is a record.
		foreach (var (frames, record) in new[] { (60, true), (60, false), (30, true) })
		{
			// Start reopens the same file on each pass, so the first pass, with no earlier best,
			// is a record.
			Program.Start(RuntimePlatform.WindowsPlayer, file);
			StartRace(RaceType.FastTap, RaceDistance.E50);
			Run("frames " + frames);
			ToFinish("Player");
			Assert.Equal(record, OnScreen("New Record Time!!!") != null);
			Assert.Equal(Find("Player").GetComponent<PlayerScript>().GetRaceTime(), RaceStore.BestTime(RaceType.FastTap, RaceDistance.E50));
		}
		File.Delete(file);
	}

	[Fact]
	public void SoundIsOnAndDifficultyEasyByDefaultAndDifficultyWrapsToEasy()
	{
		// Pausing sound first shows that the race itself sets the listener from the default
		// sound-on setting.
		AudioListener.pause = true;
		StartRace(RaceType.FastTap, RaceDistance.E50);
		Assert.False(AudioListener.pause);

		Engine.Load("Options");
		Run("frames 1");
		Assert.NotNull(OnScreen("Sound is ON"));
		foreach (var difficulty in new[] { "Easy", "Medium", "Hard" })
		{
			Press("Difficulty is " + difficulty);
		}
		Run("frames 1");
		Assert.NotNull(OnScreen("Difficulty is Easy"));
		Assert.Equal(Difficulty.Easy, RaceStore.GetDifficulty());
	}

	[Fact]
	public void HardDividesTheBoostsByFive()
	{
		RaceStore.SetDifficulty(Difficulty.Hard);
		StartRace(RaceType.NumberTap, RaceDistance.E50);
		Run("frames 1", "tap Number1");
		// Hard turns the NumberTap boost of 3 into 3/5.
		Assert.Equal(3f / 5 - 2 / 60f, Speed(), 3);
	}

	[Fact]
	public void EachNumberRoundPutsEveryNumberOnASlotOfItsOwnAndAWrongTapChangesNothing()
	{
		StartRace(RaceType.NumberTap, RaceDistance.E50);
		Run("frames 1");
		Assert.Equal(9, Slots());
		// Number5 out of turn stays shown. In the next round Number2 first is wrong and Number1 is
		// right, so each round restarts at 1.
		Run("tap Number1", "tap Number5");
		Assert.NotNull(Find("Number5"));
		Run("tap Number2");
		Assert.Null(Find("Number2"));
		for (int i = 3; i <= 9; i++)
		{
			Run("tap Number" + i);
		}
		Assert.Equal(9, Slots());
		Run("tap Number2");
		Assert.NotNull(Find("Number2"));
		Run("tap Number1");
		Assert.Null(Find("Number1"));
	}

	[Fact]
	public void TheBoneTurnsAtBothBoundaries()
	{
		StartRace(RaceType.BoneTap, RaceDistance.E50);
		var xs = new List<float>();
		for (int i = 0; i < 300; i++)
		{
			Run("frames 1");
			xs.Add(At("Bone").x);
		}
		// Over 300 frames the bone passes each outer boundary by less than 0.1, and the last
		// sample being above the minimum shows it moved right again.
		Assert.InRange(xs.Max(), At("RightBoundary").x, At("RightBoundary").x + 0.1f);
		Assert.InRange(xs.Min(), At("LeftBoundary").x - 0.1f, At("LeftBoundary").x);
		Assert.True(xs.Last() > xs.Min());
	}

	// How many slots the shown numbers stand on.
	static int Slots()
	{
		// The ring is left out because it sits on a number; Distinct on the (x, y) pairs counts
		// each slot once.
		return Active("Number").Where(name => name != "NumberRing").Select(name => (At(name).x, At(name).y)).Distinct().Count();
	}
}
