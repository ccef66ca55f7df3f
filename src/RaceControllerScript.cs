/*
 * Sets up a four-lane swimming race from the static race type and distance, starts all racers
 * together, and scores the player's finish. Start shows the motivator for the race type, shows the
 * pool meter markers for the distance and moves the finish area. StartRace must run after Start
 * because it uses the scripts Start caches. Update checks every frame until the player finishes.
 * It then ranks the player by race time, shows the losing dog or a trophy with a sound, and saves
 * any record time and medal through RaceStore. After that, OnGUI draws a fading record banner.
 */
using UnityEngine;

public class RaceControllerScript : MonoBehaviour {	
	public GameObject Player;
	public GameObject Opponent1;
	public GameObject Opponent2;
	public GameObject Opponent3;
	
	public GameObject SoundCheerObject;
	public GameObject SoundWhimperObject;
	
	public GameObject MotivatorBoneTap;
	public GameObject MotivatorFastTap;
	public GameObject MotivatorNumberTap;
	public GameObject MotivatorPawTap;
	
	public GameObject PoolMeter50;
	public GameObject PoolMeter100;
	public GameObject PoolMeter200;
	public GameObject PoolMeter400;
	
	public GameObject FinishArea;
	public GameObject Meter50Finish;
	public GameObject Meter100Finish;
	public GameObject Meter200Finish;
	public GameObject Meter400Finish;
	
	public static bool Sound = true;
	
	/// <summary>
	/// These are static, so values set before this scene loads carry into it and are what Start
	/// reads.
	/// </summary>
	public static RaceType SelectedRaceType;
	public static RaceDistance SelectedRaceDistance;
	
	private PlayerScript playerScript;
	private OpponentScript opponent1Script;
	private OpponentScript opponent2Script;
	private OpponentScript opponent3Script;

	public bool RaceStarted {get; set;}
	public bool RaceFinished {get; set;}
	
	private bool newBestTime = false;
	private bool shownBestTime = false;
	private Fader fader;

	public bool RaceResultsShown {get; set;}	
	
	
	// Use this for initialization
	void Start () {
		// OnGUI calls fader.Next on every GUI event while the record banner is shown.
		fader = new Fader(Color.white);
		
		// Pausing the listener silences every AudioSource, so the cheer and whimper played later
		// are muted when RaceStore reports sound off.
		AudioListener.pause = !RaceStore.IsSoundOn();
		
		RaceStarted = false;
		
		// These are cached once here, so StartRace or Update running before Start would throw
		// NullReferenceException.
		playerScript = Player.GetComponent<PlayerScript>();
		
		opponent1Script = Opponent1.GetComponent<OpponentScript>();
		
		opponent2Script = Opponent2.GetComponent<OpponentScript>();
		
		opponent3Script = Opponent3.GetComponent<OpponentScript>();
		
		//motivator
		if (SelectedRaceType == RaceType.BoneTap) {
			MotivatorBoneTap.SetActive(true);
		} else if (SelectedRaceType == RaceType.FastTap) {
			MotivatorFastTap.SetActive(true);
		} else if (SelectedRaceType == RaceType.NumberTap) {
			MotivatorNumberTap.SetActive(true);
		} else if (SelectedRaceType == RaceType.PawTap) {
			MotivatorPawTap.SetActive(true);
		}
		
		//pool meter markers
		PoolMeter100.SetActive(false);
		PoolMeter200.SetActive(false);
		PoolMeter400.SetActive(false);
		
		//finish area
		if (SelectedRaceDistance == RaceDistance.E50) {
			FinishArea.transform.position = Meter50Finish.transform.position;
		}
		if (SelectedRaceDistance == RaceDistance.E100) {
			//Pool meter markers
			PoolMeter100.SetActive(true);
			
			FinishArea.transform.position = Meter100Finish.transform.position;
		}
		if (SelectedRaceDistance == RaceDistance.E200) {
			//Pool meter markers
			PoolMeter100.SetActive(true);
			PoolMeter200.SetActive(true);
			
			FinishArea.transform.position = Meter200Finish.transform.position;
		}
		if (SelectedRaceDistance == RaceDistance.E400) {
			//Pool meter markers
			PoolMeter100.SetActive(true);
			PoolMeter200.SetActive(true);
			PoolMeter400.SetActive(true);
			
			FinishArea.transform.position = Meter400Finish.transform.position;
		}
	}
	
	/// <summary>
	/// Starts the player and all three opponents in the same call, so their race clocks begin
	/// together.
	/// </summary>
	public void StartRace() {
		playerScript.StartRace();
		opponent1Script.StartRace();
		opponent2Script.StartRace();
		opponent3Script.StartRace();
		
		RaceStarted = true;
	}
	
	/// <summary>
	/// Turns off all four motivators, whichever one Start enabled.
	/// </summary>
	private void FinishRace() {
		MotivatorBoneTap.SetActive(false);
		MotivatorFastTap.SetActive(false);
		MotivatorNumberTap.SetActive(false);
		MotivatorPawTap.SetActive(false);
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, so fader.Next may advance more than once per
	/// frame while the banner shows.
	/// </summary>
	void OnGUI()
	{ 
		if (newBestTime && !shownBestTime) {
			fader.Next();
			GUI.Label(new Rect(60, 200, Screen.width, 100), "New Record Time!!!", fader.Style);
	    }
	}
	
	// Update is called once per frame
	void Update () {
		// RaceResultsShown limits this block to the first frame the player is finished, so results
		// are computed, shown and saved once.
		if (playerScript.Finished && !RaceResultsShown) {
			RaceResultsShown = true;
			RaceFinished = true;
			
			Medal medalResult = CalculateMedal(playerScript, opponent1Script, opponent2Script, opponent3Script);
			
			FinishRace();
			
			if (medalResult == Medal.None) {
				// FindGameObjectWithTag returns null when no object has the tag, and the next line
				// would then throw.
				GameObject dog = GameObject.FindGameObjectWithTag("DogLose");
				//Adjust position of dog so it looks right for the size and orientation of the dog
				dog.transform.position = new Vector3(playerScript.transform.position.x, playerScript.transform.position.y - 1.0f, playerScript.transform.position.z);
				
				SoundWhimperObject.audio.Play();	
			} else {
				GameObject trophyGameObject = GameObject.FindGameObjectWithTag("Trophy");
				InRaceTrophyScript trophyScript = trophyGameObject.GetComponent<InRaceTrophyScript>();
				
				//Adjust position of trophy so it overlaps the player swimming...just makes it look better
				Vector3 trophyPosition = new Vector3(playerScript.transform.position.x, playerScript.transform.position.y - 1.0f, playerScript.transform.position.z);
				
				trophyScript.ShowTrophy(medalResult, SelectedRaceType, trophyPosition);
				
				SoundCheerObject.audio.Play();		
				
				//Check if we got a new record
				float playersBestTime = RaceStore.BestTime(SelectedRaceType, SelectedRaceDistance);
				// The comparison is strictly less than, so equalling the stored best is not a new
				// record.
				if (playerScript.GetRaceTime() < playersBestTime) {
					newBestTime = true;	
					RaceStore.NewBestTime(SelectedRaceType, SelectedRaceDistance, playerScript.GetRaceTime());
				}
				
				//Save medal if necessary
				RaceStore.StoreRaceMedalIfNecessary(medalResult, SelectedRaceType, SelectedRaceDistance);
			}
		}
	}
	
	/// <summary>
	/// Counts how many opponents have a strictly larger race time, so ties do not count as beaten.
	/// Example: player 30.0 against 31.2, 29.5 and 30.0 beats only the first, so playerPos is 1 and
	/// the result is Bronze. Beating no one gives Medal.None.
	/// </summary>
	private Medal CalculateMedal(PlayerScript player, OpponentScript opponent1, OpponentScript opponent2, OpponentScript opponent3) {
		int playerPos = 0;
		
		if (player.GetRaceTime() < opponent1.GetRaceTime()) {
			playerPos++;
		}
		if (player.GetRaceTime() < opponent2.GetRaceTime()) {
			playerPos++;
		}
		if (player.GetRaceTime() < opponent3.GetRaceTime()) {
			playerPos++;
		}
		
		Medal medalResult = Medal.None;
		
		// Three is the highest count possible, since there are only three opponents.
		if (playerPos >= 3) {
			medalResult = Medal.Gold;
		} else if(playerPos == 2) {
			medalResult = Medal.Silver;
		} else if(playerPos == 1) {
			medalResult = Medal.Bronze;
		}
		
		return medalResult;
	}
}
