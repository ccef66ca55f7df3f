/*
 * Counts down on a GUIText from StartingValue. Each OnGUI call lowers alpha by 0.01, and when
 * alpha reaches 0 the number drops by one and alpha resets to 1. At 0 it shows Start!, and below 0
 * it starts the race through the GameController and destroys its own object.
 */
using UnityEngine;

public class CountDownScript : MonoBehaviour 
{
	public int StartingValue = 3;

	public GameObject SoundStartingPistolObject;
	
	private bool paused;
	private bool pistolPlayed;

	void Awake() 
	{
		guiText.text = StartingValue.ToString();
	}
	
	void OnPauseGame()
	{
		paused = true;
	}
	
	void OnResumeGame()
	{
		paused = false;
	}
	
	void OnGUI() 
	{
		
		if (paused)
		{
			return;
		}
		
		Color c = guiText.color;
		c.a -= 0.01f;
		if (c.a <= 0.0f) 
		{
			StartingValue--;
			guiText.text = StartingValue.ToString();
			c.a = 1.0f;
		}
		
		guiText.color = c;
		
		// The pistol plays once, when the value first reaches 1.
		if (StartingValue == 1 && !pistolPlayed) 
		{
			pistolPlayed = true;
			SoundStartingPistolObject.audio.Play();
		}
		
		if(StartingValue == 0) 
		{
			guiText.text = "Start!";
		}
		
		if (StartingValue < 0)
		{
			GameObject gameController = GameObject.FindWithTag("GameController");
			RaceControllerScript raceController = gameController.GetComponent<RaceControllerScript>();
			raceController.StartRace();
			Destroy(this.gameObject);
		}
	}
}
