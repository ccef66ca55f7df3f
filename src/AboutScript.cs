/*
 * Draws a credits screen in which four name labels take turns fading out and back in. Each OnGUI
 * call steps only the current Fader, and when that Fader reports a finished cycle, NextFader hands
 * the turn to the next Fader in the list, wrapping after the last.
 */
using System.Collections.Generic;
using UnityEngine;

public class AboutScript : MonoBehaviour
{
	private GUIStyle guiStyle;
	private Fader alexFader;
	private Fader samFader;
	private Fader robinFader;
	private Fader kimFader;
	/// <summary>
	/// Sets the turn order, which matches the names' on-screen order; faderIndex starts at 0 to
	/// agree with currentFader being alexFader.
	/// </summary>
	private List<Fader> faders;
	private Fader currentFader;
	private int faderIndex;

    // Use this for initialization
    void Start()
    {
		guiStyle = new GUIStyle();
		guiStyle.fontSize = 72;

		alexFader = new Fader(Color.cyan);
		kimFader = new Fader(Color.cyan);
		samFader = new Fader(Color.cyan);
		robinFader = new Fader(Color.cyan);
		currentFader = alexFader;

		faders = new List<Fader>() { alexFader, samFader, robinFader, kimFader };
    }
	
	private void NextFader() 
	{
		// With four faders the index runs 0 to 3, then wraps back to 0.
		if (faderIndex < faders.Count - 1) 
		{
			faderIndex++;
		} 
		else 
		{
			faderIndex = 0;
		}
		
		Debug.Log(faderIndex);
		currentFader = faders[faderIndex];
	}

    void OnGUI()
    {
		// The shared style is left white at the end of each call, so gray has to be set again here
		// for the heading.
		guiStyle.normal.textColor = Color.gray;

		// Offset values
		int offSetX = 60;
		int offSetY	= 10;
		int menuLineHeight = 80;
		int menuItemHeight = 70;
		
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "About", guiStyle))
		{}
		
		if (!currentFader.Next()) 
		{
			NextFader();
		}
		
		guiStyle.normal.textColor = Color.white;
		
		// Rows sit 80 px apart, so the names land at y 250, 330, 410 and 490, and Back lands at
		// 650.
		offSetY = offSetY + menuLineHeight;
		GUI.Label(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Special Thanks", guiStyle);
		
		offSetY = offSetY + menuLineHeight;
		GUI.Label(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "To:", guiStyle);
		
		offSetY = offSetY + menuLineHeight;
		GUI.Label(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Alex", alexFader.Style);
		
		offSetY = offSetY + menuLineHeight;
		GUI.Label(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Sam", samFader.Style);
		
		offSetY = offSetY + menuLineHeight;
		GUI.Label(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Robin", robinFader.Style);
		
		offSetY = offSetY + menuLineHeight;
		GUI.Label(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Kim", kimFader.Style);
		
		offSetY = offSetY + menuLineHeight;
		GUI.Label(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Dalsarel 2013", guiStyle);
		
		offSetY = offSetY + menuLineHeight;
		if(GUI.Button(new Rect(offSetX, offSetY, Screen.width, menuItemHeight), "Back", guiStyle))
		{
			Application.LoadLevel("MainMenu");
		}
		
	}
}

public class Fader 
{
	private GUIStyle fadeStyle;
	private Color color;
	
	// setting color inc
	private float colorInc = 0.008f;
	
	public Fader(Color color) 
	{
		this.color = color;
		fadeStyle = new GUIStyle();
		fadeStyle.fontSize = 72;
		fadeStyle.normal.textColor = this.color;
	}
	
	/// <summary>
	/// Lowers alpha by colorInc on each call. Below 0.002 the step turns negative so alpha climbs,
	/// and above 0.999 it flips back and returns false. Starting from alpha 1, one full cycle takes
	/// roughly 250 calls.
	/// </summary>
	public bool Next() 
	{
		color = new Color(
			color.r,
			color.g, 
			color.b, 
			color.a - colorInc
		);
		fadeStyle.normal.textColor = color;

		if (color.a < 0.002f) 
		{
			colorInc = -colorInc;
		}
		
		if (color.a > 0.999f) 
		{
			colorInc = -colorInc;
			return false;
		} 
		else 
		{
			return true;
		}
	}
	
	public GUIStyle Style 
	{
		get
		{
			return this.fadeStyle;
		}
	}
}
