/*
 * Shows and edits the sound and difficulty settings. Start reads both from RaceStore, and each
 * click changes the local copy and writes it straight back, so the next GUI pass labels the new
 * value. Delete Game Data opens the ConfirmDelete scene instead of wiping here.
 */
using UnityEngine;

public class OptionsScript : MonoBehaviour
{
	private bool sound;
	private Difficulty difficulty;
	
    // Use this for initialization
    void Start()
    {
        sound = RaceStore.IsSoundOn();
		difficulty = RaceStore.GetDifficulty();
    }

    void ChangeSound()
    {
		sound = !sound;
		RaceStore.SetSound(sound);
    }
	
	/// <summary>
	/// Cycles Easy, Medium, Hard and back to Easy; any other value also falls through to Easy.
	/// </summary>
	void ChangeDifficulty()
	{
		if (difficulty == Difficulty.Easy) 
		{
			difficulty = Difficulty.Medium;
		} 
		else if (difficulty == Difficulty.Medium) 
		{
			difficulty = Difficulty.Hard;
		}
		else
		{
			difficulty = Difficulty.Easy;
		}
		RaceStore.SetDifficulty(difficulty);
	}
	
    void OnGUI()
    {
		GUIStyle guiStyle = new GUIStyle();
		guiStyle.fontSize = 128;
		guiStyle.normal.textColor = Color.gray;

		// Offset values
		int offSetX = 60;
		int offSetY	= 10;
		// Line height equals item height, so the buttons touch with no gap, at y 10, 155, 300, 445
		// and 590.
		int menuLineHeight = 145;
		int menuItemHeight = 145;
		
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Options", guiStyle))
		{}
		
		guiStyle.normal.textColor = Color.white;
        
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Sound is " + (this.sound ? "ON" : "OFF"), guiStyle))
		{
			ChangeSound();
		}
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Difficulty is " + difficulty.ToString(), guiStyle))
		{
			ChangeDifficulty();
		}
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Delete Game Data", guiStyle))
		{
			Application.LoadLevel("ConfirmDelete");
		}
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Back", guiStyle))
		{
			Application.LoadLevel("MainMenu");
		}
	}
}
