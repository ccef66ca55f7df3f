/*
 * Once the race controller reports that results are shown, swaps the in-race Play and Pause
 * buttons for Retry and Menu. It rechecks every frame and never switches them back.
 */
using UnityEngine;

public class GameButtonController : MonoBehaviour 
{
	public GameObject RaceController;
	
	public GameObject RetryButton;
	public GameObject MenuButton;	
	public GameObject PlayButton;	
	public GameObject PauseButton;	
	
	RaceControllerScript raceControllerScript;

	void Start()
	{
		raceControllerScript = this.RaceController.GetComponent<RaceControllerScript>();
	}
	
	void Update()
	{
		if (raceControllerScript.RaceResultsShown)
		{
			RetryButton.SetActive(true);
			MenuButton.SetActive(true);
			
			PlayButton.SetActive(false);
			PauseButton.SetActive(false);
		}
	}
}
