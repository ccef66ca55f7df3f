/*
 * Asks whether to wipe all saved preferences. Yes calls PlayerPrefs.DeleteAll, and every button
 * then returns to the Options scene.
 */
using UnityEngine;

public class ConfirmDeleteScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    { 
    }
	
    void OnGUI()
    {
		GUIStyle guiStyle = new GUIStyle();
		guiStyle.fontSize = 72;
		guiStyle.normal.textColor = Color.gray;

		// Offset values
		int offSetX = 60;
		int offSetY	= 10;
		int menuLineHeight = 80;
		int menuItemHeight = 70;
		
		// This button has an empty body and only draws the gray heading, so clicking it does
		// nothing.
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Confirm Delete", guiStyle))
		{}
		
		guiStyle.normal.textColor = Color.white;
        
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Yes", guiStyle))
		{
			// Logs whether the Sound key exists before and after the wipe; after DeleteAll the
			// second log prints False, since every key is removed.
			Debug.Log(PlayerPrefs.HasKey("Sound"));
			PlayerPrefs.DeleteAll();
			Debug.Log(PlayerPrefs.HasKey("Sound"));
			Application.LoadLevel("Options");
		}
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "No", guiStyle))
		{
			Application.LoadLevel("Options");
		}
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Back", guiStyle))
		{
			Application.LoadLevel("Options");
		}
	}
}
