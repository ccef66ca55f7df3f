using UnityEngine;

public class PlayButtonScript : MonoBehaviour {

	public GameObject PauseButton;
	public GameObject RetryButton;
	public GameObject MenuButton;

	void Start () {
	
	}
	
	public void OnMouseUp() {
		var array = FindObjectsOfType (typeof(GameObject));
		
		foreach (GameObject gameObject in array) {
			// Sends resume to every active GameObject, the counterpart of the pause broadcast.
			gameObject.SendMessage("OnResumeGame", SendMessageOptions.DontRequireReceiver);
		}

		PauseButton.SetActive (true);
		RetryButton.SetActive (false);
		MenuButton.SetActive (false);
		gameObject.SetActive (false);
	}
}
