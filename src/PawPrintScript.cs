/*
 * Hides a paw print when it is tapped, unless the game is paused.
 */
using UnityEngine;

public class PawPrintScript : MonoBehaviour {

	protected bool paused;
	
	void OnPauseGame() {
		paused = true;
	}
	
	void OnResumeGame() {
		paused = false;
	}

	void Start () {
	
	}

	public void OnMouseDown() {
		if (paused) {
			return;
		}

		gameObject.SetActive (false);
	}
}
