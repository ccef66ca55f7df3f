/*
 * Resumes the game by sending OnResumeGame to every active GameObject that handles it, then shows
 * the pause button and hides the retry button, the menu button and itself.
 */
using UnityEngine;

public class PlayButtonScript : MonoBehaviour {

	public GameObject PauseButton;
	public GameObject RetryButton;
	public GameObject MenuButton;

	void Start () {
	
	}
	
	public void OnMouseUp() {
		foreach (GameObject gameObject in FindObjectsOfType (typeof(GameObject))) {
			gameObject.SendMessage("OnResumeGame", SendMessageOptions.DontRequireReceiver);
		}

		PauseButton.SetActive (true);
		RetryButton.SetActive (false);
		MenuButton.SetActive (false);
		gameObject.SetActive (false);
	}
}
