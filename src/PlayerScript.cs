/*
 * Moves the player's dog along x with a velocity that only AddVelocity raises and that friction
 * drains, and reports the dog's race time. Movement waits for the race controller's RaceStarted
 * and stops when the game is paused or Finished is set.
 */
using UnityEngine;
using System;

public class PlayerScript : MonoBehaviour {
	
	public GameObject SoundSplash1Object;
	public GameObject SoundSplash2Object;
	public GameObject SoundSplash3Object;
	
	float friction = 1f;
	
	float velocity = 0;
	
	Animator anim;

	float startTime;
	float finishTime;
	float totalRaceTime;

	protected bool paused;

	System.Random splashRandom = new System.Random();

	float difficultyFactor = 1f;

	public bool Started { get; set; }
	public bool Finished { get; set; }
	
	void Start() {
		var difficulty = RaceStore.GetDifficulty ();
				
		// Higher difficulty divides each reward more: AddVelocity(3f) adds 3 on Easy, 1 on Medium
		// and 0.6 otherwise.
		if (difficulty == Difficulty.Easy) {
			difficultyFactor = 1f;
		} else if (difficulty == Difficulty.Medium) {
			difficultyFactor = 3f;
		} else {
			difficultyFactor = 5f;
		}

	}
	
	void OnPauseGame() {
		paused = true;
	}
	
	void OnResumeGame() {
		paused = false;
	}
	
	void Awake() {
		anim = gameObject.GetComponent<Animator> ();
	}
	
	public void AddVelocity(float speed) {

		velocity += speed/difficultyFactor;

		PlaySplashSound ();
	}
	
	public void StartRace() {
		Started = true;
		startTime = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// A finished race uses wall-clock time from StartRace to the first check after finishing,
	/// pauses included; a race in progress returns totalRaceTime, which counts only unpaused frames
	/// after RaceStarted.
	/// </summary>
	public float GetRaceTime() {
		if (Finished) {
			if (finishTime == 0) {
				finishTime = Time.realtimeSinceStartup;
			}
			return finishTime - startTime;
		}

		if (Started) {
			return totalRaceTime;
		}

		return 0;
	}

	void PlaySplashSound() {
		// Next(3) returns 0, 1 or 2, so one of the three splash sounds is picked evenly.
		switch (splashRandom.Next (3)) {
		case 0:
			SoundSplash1Object.audio.Play();
			break;
		case 1:
			SoundSplash2Object.audio.Play();
			break;
		default:
			SoundSplash3Object.audio.Play();
			break;
		}
	}
	
	void Update () {
		if (paused) {
			anim.SetFloat ("Speed", 0);
			return;
		}
		
		if (Finished) {
			if (finishTime == 0) {
				finishTime = Time.realtimeSinceStartup;
			}

			anim.SetFloat("Speed", 0);
			return;
		}
		
		var gameController = GameObject.FindWithTag ("GameController");
		var gameControllerScript = gameController.GetComponent<RaceControllerScript> ();
		
		if (!gameControllerScript.RaceStarted) {
			return;
		}

		// With friction 1, a velocity of 1 drains to 0 after one second without taps; the clamp
		// stops it at zero.
		velocity = Mathf.Max (0, velocity - friction * Time.deltaTime);
		var change = new Vector3 (velocity, 0, 0);
		change *= Time.deltaTime;
		
		transform.Translate (change);
		totalRaceTime += Time.deltaTime;
		
		anim.SetFloat ("Speed", velocity);
	}
}
