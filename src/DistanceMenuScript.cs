/*
 * Lets the player pick a race length. Each button stores a RaceDistance in the static
 * RaceControllerScript.SelectedRaceDistance and loads the Race scene; because the field is static,
 * the choice outlives the scene change. Back returns to EventMenu.
 */
using UnityEngine;

public class DistanceMenuScript : MonoBehaviour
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
		// Rows are 100 px apart and 90 px tall, so the four distances sit at y 110, 210, 310 and
		// 410, and Back sits at 510.
		int menuItemHeight = 90;
		
		// This button has an empty body and serves only as the gray heading.
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Distance", guiStyle))
		{}
		
		guiStyle.normal.textColor = Color.white;
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "50 Meter", guiStyle))
		{
			RaceControllerScript.SelectedRaceDistance = RaceDistance.E50;
			Application.LoadLevel("Race");
		}
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "100 Meter", guiStyle))
		{
			RaceControllerScript.SelectedRaceDistance = RaceDistance.E100;
			Application.LoadLevel("Race");
		}
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "200 Meter", guiStyle))
		{
			RaceControllerScript.SelectedRaceDistance = RaceDistance.E200;
			Application.LoadLevel("Race");
		}
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "400 Meter", guiStyle))
		{
			RaceControllerScript.SelectedRaceDistance = RaceDistance.E400;
			Application.LoadLevel("Race");
		}
		
		offSetY = offSetY + menuLineHeight;
		// Back is drawn 20 px taller than the other items, at 110 px.
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight + 20), "Back", guiStyle))
		{
			Application.LoadLevel("EventMenu");
		}
	}
}
