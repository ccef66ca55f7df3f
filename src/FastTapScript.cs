/*
 * Speeds up the player dog on input, but only once the race has started and while the game is not
 * paused. On desktop, holding Fire1 adds 0.025 velocity every frame it is held, while on Android
 * and iPhone each new touch adds 0.5 once.
 */
using UnityEngine;

// this script adds velocity to the player dog for every click or tap

public class FastTapScript : MonoBehaviour 
{
	public GameObject playerDog;
	private PlayerScript playerScript;
	
	protected bool paused;

	void Start() 
	{
		playerScript = playerDog.GetComponent<PlayerScript>();
	}

	void OnPauseGame()
	{
		paused = true;
	}
	
	void OnResumeGame()
	{
		paused = false;
	}

	void Update() 
	{
		if (paused)
		{
			return;
		}

		if(!this.gameObject.activeSelf) return;
		
		GameObject gameController = GameObject.FindWithTag("GameController");
		RaceControllerScript raceController = gameController.GetComponent<RaceControllerScript>();
		if(!raceController.RaceStarted) return;
		
		if (RuntimePlatform.Android != Application.platform && RuntimePlatform.IPhonePlayer != Application.platform)
		{
			if(Input.GetButton("Fire1")) 
			{
				playerScript.AddVelocity(0.025f);
			}
		} 
		else
		{
			int nbTouch = Input.touchCount;
			
			for(int i=0;i<nbTouch;i++)
			{
				// Only the Began phase counts, so a finger held down adds velocity just once.
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					playerScript.AddVelocity(0.5f);
				}
			}
		}
	}
}
