using UnityEngine;

public class RetryButtonScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Reloads the current scene by name. The static race choices are kept, so the same race
	/// repeats.
	/// </summary>
	public void OnMouseUp() {
		Application.LoadLevel(Application.loadedLevelName);
	}
}
