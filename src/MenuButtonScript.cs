/*
 * Returns to the main menu scene when the button is released.
 */
using UnityEngine;

public class MenuButtonScript : MonoBehaviour {

	void Start () {

	}

	public void OnMouseUp() {
		Application.LoadLevel("MainMenu");
	}
}
