/*
 * Runs a paw-tapping mini-game: during an unpaused, started race, whenever no paw print is shown,
 * Update shows a randomly chosen one, and PawPrintScript hides it when tapped.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class PawTapScript : MonoBehaviour {

	public GameObject playerDog;
	PlayerScript playerScript;

	protected bool paused;

	System.Random random = new System.Random();
	int activePawPrintIndex = -1;
	List<GameObject> pawPrints;
	bool firstPrint = true;

	void OnPauseGame() {
		paused = true;
	}
	
	void OnResumeGame() {
		paused = false;
	}

	void Start () {

		playerScript = playerDog.GetComponent<PlayerScript> ();

		// FindGameObjectsWithTag finds only active objects, so the prints must start active; they
		// are hidden right after being collected.
		pawPrints = GameObject.FindGameObjectsWithTag ("PawPrint").ToList ();
		pawPrints.ForEach (pp => {
			pp.SetActive (false);
		});

		firstPrint = true;
	}

	int GetNextPawPrintIndex() {
		var index = random.Next (0, pawPrints.Count);
		
		// Rerolling keeps the same print from appearing twice in a row.
		if (index != activePawPrintIndex) {
			return index;
		}
		
		return GetNextPawPrintIndex ();
	}

	void ProcessClick () {
		
	}
	
	void Update () {
		if (paused) {
			return;
		}

		if (!gameObject.activeSelf) {
			return;
		}

		var gameController = GameObject.FindWithTag ("GameController");
		var gameControllerScript = gameController.GetComponent<RaceControllerScript> ();
		
		if (!gameControllerScript.RaceStarted) {
			return;
		}

		if (!pawPrints.Any (pp => pp.activeSelf)) {
			activePawPrintIndex = GetNextPawPrintIndex ();
			pawPrints [activePawPrintIndex].SetActive (true);
			// The first print rewards nothing; each later one appears only after a tap cleared the
			// previous one, so it grants 1.5.
			if (!firstPrint) {
				playerScript.AddVelocity(1.5f);
			} else {
				firstPrint = false;
			}
		}
	}

}
