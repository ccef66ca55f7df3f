/*
 * Keeps the difficulty, the sound setting and each race's best medal and best time in PlayerPrefs,
 * each under a string key. Enums are stored by name and parsed back with Enum.Parse, which throws
 * if a stored name matches no member.
 */
using System;
using UnityEngine;

public class RaceStore {

	public RaceStore() {
	}

	public static void SetDifficulty(Difficulty difficulty) {
		PlayerPrefs.SetString("Difficulty", difficulty.ToString());
	}

	public static Difficulty GetDifficulty() {
		if (PlayerPrefs.HasKey("Difficulty")) {
			return (Difficulty)Enum.Parse(typeof(Difficulty), PlayerPrefs.GetString ("Difficulty"));
		}
		
		return Difficulty.Easy;
	}

	public static string MakeRaceMedalKey(RaceType raceType, RaceDistance raceDistance) {
		// For race type BoneTap and a distance named D, the key is "BoneTap.D.Medal"; the time key
		// differs only in its last part.
		return raceType.ToString() + "." + raceDistance + ".Medal";
	}
	
	public static string MakeRaceTimeKey(RaceType raceType, RaceDistance raceDistance) {
		return raceType.ToString() + "." + raceDistance + ".Time";
	}
	
	public static bool ThisRaceMedalIsTheBestYet(Medal medal, RaceType raceType, RaceDistance raceDistance) {
		
		var oldMedal = GetMedalForRace (raceType, raceDistance);

		// This compares the enums' underlying values, so only a strictly higher-valued medal
		// counts as better and a tie is not rewritten; with nothing stored, Medal.None is the
		// baseline.
		if (oldMedal < medal) {
			return true;
		}
		
		return false;
	}
	
	public static Medal GetMedalForRace(RaceType raceType, RaceDistance raceDistance) {
		var key = MakeRaceMedalKey(raceType, raceDistance);
		
		if (PlayerPrefs.HasKey (key)) {
			return (Medal)Enum.Parse(typeof(Medal), PlayerPrefs.GetString(key));
		}
		
		return Medal.None;
	}
	
	public static void RecordRaceResults(Medal medal, RaceType raceType, RaceDistance raceDistance) {
		PlayerPrefs.SetString(MakeRaceMedalKey(raceType, raceDistance), medal.ToString ());
	}

	public static void StoreRaceMedalIfNecessary(Medal medal, RaceType raceType, RaceDistance raceDistance) {

		if (ThisRaceMedalIsTheBestYet(medal, raceType, raceDistance)) {
			RecordRaceResults(medal, raceType, raceDistance);
		}
	}

	public static float BestTime(RaceType raceType, RaceDistance raceDistance) {
		var key = MakeRaceTimeKey(raceType, raceDistance);
		
		if (PlayerPrefs.HasKey (key)) {
			return PlayerPrefs.GetFloat (key);
		}
		
		// With no record, float.MaxValue lets any real time count as better.
		return float.MaxValue;
	}

	public static void NewBestTime(RaceType raceType, RaceDistance raceDistance, float time) {
		// Writes the time without comparing it with BestTime.
		PlayerPrefs.SetFloat(MakeRaceTimeKey(raceType, raceDistance), time);
	}

	public static void SetSound(bool sound) {
		PlayerPrefs.SetInt ("Sound", sound ? 1 : 0);
	}

	public static bool IsSoundOn() {
		if (PlayerPrefs.HasKey ("Sound")) {
			// Sound is on unless 0 was stored; a missing key also means on.
			if (PlayerPrefs.GetInt("Sound") == 0) {
				return false;
			} else {
				return true;
			}
		}

		return true;
	}
}
