/*
 * Draws the main menu as four large white buttons, each loading its own scene: EventMenu,
 * Trophies, Options or About.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour
{
	void OnGUI()
	{
		GUIStyle guiStyle = new GUIStyle();
		guiStyle.fontSize = 128;
		guiStyle.normal.textColor = Color.white;

		// Offset values
		int offSetX = 60;
		int offSetY	= 10;
		// Rows are 160 px apart and 145 px tall, leaving a 15 px gap, so the buttons start at y
		// 10, 170, 330 and 490.
		int menuLineHeight = 160;
		int menuItemHeight = 145;

		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Play", guiStyle))
		{
			Application.LoadLevel("EventMenu");
		}

		offSetY = offSetY + menuLineHeight ;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Trophies", guiStyle))
		{
			Application.LoadLevel("Trophies"); 
		}

		offSetY = offSetY + menuLineHeight ;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Options", guiStyle))
		{
			Application.LoadLevel("Options");
		}

		offSetY = offSetY + menuLineHeight ;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "About", guiStyle))
		{
			Application.LoadLevel("About");
		}
	}
}
