/*
 * Pauses the game by sending OnPauseGame to every active GameObject that handles it, then shows
 * the play, retry and menu buttons and hides itself.
 */
using UnityEngine;

public class PauseButtonScript : MonoBehaviour {

	public GameObject PlayButton;
	public GameObject RetryButton;
	public GameObject MenuButton;

	void Start () {
	
	}
	
	public void OnMouseUp() {

		foreach (GameObject gameObject in FindObjectsOfType (typeof(GameObject))) {
			gameObject.SendMessage("OnPauseGame", SendMessageOptions.DontRequireReceiver);
		}

		PlayButton.SetActive (true);
		RetryButton.SetActive (true);
		MenuButton.SetActive (true);
		gameObject.SetActive (false);
	}
}
