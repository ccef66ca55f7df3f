using UnityEngine;
using System.Collections;

public class SplashScreenScript : MonoBehaviour {

	public float timer;
	public string levelToLoad;
	
	// Use this for initialization
	void Start () {
		// Sized to the screen as it is at startup.
		guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		StartCoroutine("DisplayScene");
	}

	IEnumerator DisplayScene() {
		// After timer seconds the level named levelToLoad replaces this scene.
		yield return new WaitForSeconds(timer);
		Application.LoadLevel(levelToLoad);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
