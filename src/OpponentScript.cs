/*
 * Moves a computer-run racer along x once the race controller reports that the race has started,
 * with a velocity that grows on every unpaused frame, and times its race. Finished is set by other
 * code; the first Update or GetRaceTime after that fixes the finish time.
 */
using UnityEngine;

public class OpponentScript : MonoBehaviour {
	public Vector3 speed = new Vector3(0.06f, 0, 0);
	float friction = 0.5f;

	float velocity = 0;
	
	Animator anim;

	float startTime;
	float finishTime;

	protected bool paused;
	
	void OnPauseGame() {
		paused = true;
	}
	
	void OnResumeGame() {
		paused = false;
	}

	public bool Started { get; set; }
	public bool Finished { get; set; }
	
	void Awake() {
		anim = gameObject.GetComponent<Animator> ();
	}

	public void StartRace() {
		Started = true;
		startTime = Time.realtimeSinceStartup;
	}

	void AddVelocity() {
		velocity += speed.x;
	}

	public float GetRaceTime() {
		if (Finished) {
			if (finishTime == 0) {
				finishTime = Time.realtimeSinceStartup;
			}
			return finishTime - startTime;
		}
		
		// Until the opponent finishes, float.MaxValue makes it compare as slower than any real
		// time.
		return float.MaxValue;
	}
	
	void Update () {
		if (paused) {
			anim.SetFloat ("Speed", 0);
			return;
		}

		if (Finished) {
			// The first Update or GetRaceTime after Finished is set stamps the time; the zero check
			// keeps later frames from moving it.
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

		AddVelocity();

		// At 60 frames a second, each frame adds 0.06 and removes 0.5/60≈0.0083, so velocity
		// climbs by about 0.052 per frame.
		velocity = Mathf.Max (0, velocity - friction * Time.deltaTime);
		var change = new Vector3 (velocity, 0, 0);
		change *= Time.deltaTime;
		
		transform.Translate (change);
		anim.SetFloat ("Speed", velocity);
	}
}
