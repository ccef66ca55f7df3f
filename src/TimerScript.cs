/*
 * Writes the player's race time, in fixed-point format, into this object's GUIText on every GUI
 * event.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {	
	public GameObject Player;
	
	private PlayerScript playerScript;
	
	// Use this for initialization
	void Start () {
		playerScript = Player.GetComponent<PlayerScript>();
	}
	
	void OnGUI()
	{ 
		guiText.text = playerScript.GetRaceTime().ToString("f");
    }
}
