/*
 * Lets the player choose the race event. Each button writes a RaceType into the static
 * RaceControllerScript.SelectedRaceType and loads the DistanceMenu scene; the static field keeps
 * the choice after that load. Back returns to MainMenu.
 */
using UnityEngine;

public class EventMenuScript : MonoBehaviour
{
    void OnGUI()
    {
		GUIStyle guiStyle = new GUIStyle();
		guiStyle.fontSize = 96;
		guiStyle.normal.textColor = Color.gray;

		// Offset values
		int offSetX = 60;
		int offSetY	= 10;
		int menuLineHeight = 100;
		// Rows are 100 px apart and 90 px tall, so the four events sit at y 110, 210, 310 and 410,
		// and Back sits at 510.
		int menuItemHeight = 90;
		
		// This button has no action; it only draws the gray title.
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Events", guiStyle))
		{}
		
		guiStyle.normal.textColor = Color.white;
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Fast Tap", guiStyle))
		{
			RaceControllerScript.SelectedRaceType = RaceType.FastTap;
			Application.LoadLevel("DistanceMenu");
		}
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Paw Tap", guiStyle))
		{
			RaceControllerScript.SelectedRaceType = RaceType.PawTap;
			Application.LoadLevel("DistanceMenu");
		}
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Bone Tap", guiStyle))
		{
			RaceControllerScript.SelectedRaceType = RaceType.BoneTap;
			Application.LoadLevel("DistanceMenu");
		}
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Number Tap", guiStyle))
		{
			RaceControllerScript.SelectedRaceType = RaceType.NumberTap;
			Application.LoadLevel("DistanceMenu");
		}
		
		offSetY = offSetY + menuLineHeight;
		// The extra 20 px makes Back 110 px tall.
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight + 20), "Back", guiStyle))
		{
			Application.LoadLevel("MainMenu");
		}
	}
}
