/*
 * Runs the trophy cabinet. Start gives each of the 16 trophy displays its race type and the medal
 * RaceStore holds for that type and distance. It then places the first camera at the 50 m anchor.
 * Swipe messages or CameraRight and CameraLeft change CameraIndex, and Update eases the camera's x
 * toward that anchor. When the index wraps past either end, the camera first jumps to an edge
 * object so the easing enters from that side. The Back button loads MainMenu.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrophiesScript : MonoBehaviour {
		
	public GameObject CameraLeftEdge;
	public GameObject Camera50Meter;
	public GameObject Camera100Meter;
	public GameObject Camera200Meter;
	public GameObject Camera400Meter;
	public GameObject CameraRightEdge;
		
	public GameObject Trophy50MeterBoneTap;
	public GameObject Trophy50MeterFastTap;
	public GameObject Trophy50MeterNumberTap;
	public GameObject Trophy50MeterPawTap;
	
	public GameObject Trophy100MeterBoneTap;
	public GameObject Trophy100MeterFastTap;
	public GameObject Trophy100MeterNumberTap;
	public GameObject Trophy100MeterPawTap;
	
	public GameObject Trophy200MeterBoneTap;
	public GameObject Trophy200MeterFastTap;
	public GameObject Trophy200MeterNumberTap;
	public GameObject Trophy200MeterPawTap;
	
	public GameObject Trophy400MeterBoneTap;
	public GameObject Trophy400MeterFastTap;
	public GameObject Trophy400MeterNumberTap;
	public GameObject Trophy400MeterPawTap;
	
	/// <summary>
	/// Anchors in order 50, 100, 200 and 400 m; CameraIndex selects one of them.
	/// </summary>
	private List<GameObject> CameraLocations;
	
	private int CameraIndex = 0;

	/// <summary>
	/// A left swipe moves to the next anchor in the list.
	/// </summary>
	void OnSwipeLeft()
	{		
		CameraRight();
	}

	void OnSwipeRight()
	{
		CameraLeft();
	}
	
	/// <summary>
	/// Configure only stores fields that TrophyScript reads in its Update, so the order against
	/// each trophy's own Start does not matter.
	/// </summary>
	private void InitTrophyData() {		
		//Set up data object for respective trophies
		Trophy50MeterBoneTap.GetComponent<TrophyScript>().Configure(RaceType.BoneTap, RaceStore.GetMedalForRace(RaceType.BoneTap, RaceDistance.E50));
		Trophy50MeterFastTap.GetComponent<TrophyScript>().Configure(RaceType.FastTap, RaceStore.GetMedalForRace(RaceType.FastTap, RaceDistance.E50));
		Trophy50MeterPawTap.GetComponent<TrophyScript>().Configure(RaceType.PawTap, RaceStore.GetMedalForRace(RaceType.PawTap, RaceDistance.E50));
		Trophy50MeterNumberTap.GetComponent<TrophyScript>().Configure(RaceType.NumberTap, RaceStore.GetMedalForRace(RaceType.NumberTap, RaceDistance.E50));
		
		Trophy100MeterBoneTap.GetComponent<TrophyScript>().Configure(RaceType.BoneTap, RaceStore.GetMedalForRace(RaceType.BoneTap, RaceDistance.E100));
		Trophy100MeterFastTap.GetComponent<TrophyScript>().Configure(RaceType.FastTap, RaceStore.GetMedalForRace(RaceType.FastTap, RaceDistance.E100));
		Trophy100MeterPawTap.GetComponent<TrophyScript>().Configure(RaceType.PawTap, RaceStore.GetMedalForRace(RaceType.PawTap, RaceDistance.E100));
		Trophy100MeterNumberTap.GetComponent<TrophyScript>().Configure(RaceType.NumberTap, RaceStore.GetMedalForRace(RaceType.NumberTap, RaceDistance.E100));
		
		Trophy200MeterBoneTap.GetComponent<TrophyScript>().Configure(RaceType.BoneTap, RaceStore.GetMedalForRace(RaceType.BoneTap, RaceDistance.E200));
		Trophy200MeterFastTap.GetComponent<TrophyScript>().Configure(RaceType.FastTap, RaceStore.GetMedalForRace(RaceType.FastTap, RaceDistance.E200));
		Trophy200MeterPawTap.GetComponent<TrophyScript>().Configure(RaceType.PawTap, RaceStore.GetMedalForRace(RaceType.PawTap, RaceDistance.E200));
		Trophy200MeterNumberTap.GetComponent<TrophyScript>().Configure(RaceType.NumberTap, RaceStore.GetMedalForRace(RaceType.NumberTap, RaceDistance.E200));
		
		Trophy400MeterBoneTap.GetComponent<TrophyScript>().Configure(RaceType.BoneTap, RaceStore.GetMedalForRace(RaceType.BoneTap, RaceDistance.E400));
		Trophy400MeterFastTap.GetComponent<TrophyScript>().Configure(RaceType.FastTap, RaceStore.GetMedalForRace(RaceType.FastTap, RaceDistance.E400));
		Trophy400MeterPawTap.GetComponent<TrophyScript>().Configure(RaceType.PawTap, RaceStore.GetMedalForRace(RaceType.PawTap, RaceDistance.E400));
		Trophy400MeterNumberTap.GetComponent<TrophyScript>().Configure(RaceType.NumberTap, RaceStore.GetMedalForRace(RaceType.NumberTap, RaceDistance.E400));
	}

	// Use this for initialization
	void Start () {
		InitTrophyData();
		
		CameraLocations = new List<GameObject>();
		
		CameraLocations.Add(Camera50Meter);
		CameraLocations.Add(Camera100Meter);
		CameraLocations.Add(Camera200Meter);
		CameraLocations.Add(Camera400Meter);
		
		// The first camera in Camera.allCameras is the one moved everywhere in this class. It
		// jumps straight to the first anchor's x and y, keeping its z, so the scene does not open
		// with a glide.
		Camera.allCameras[0].transform.position = new Vector3(CameraLocations[0].transform.position.x, CameraLocations[0].transform.position.y, Camera.allCameras[0].transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {		
		GameObject cameraLocation = CameraLocations[CameraIndex];
		
		// Each frame closes 5*deltaTime of the remaining gap, so the speed depends on frame rate.
		// At 60 fps that is about 0.083, so a gap of 10 shrinks to about 9.17. Lerp clamps t at 1,
		// so a frame longer than 0.2 s snaps straight to the anchor.
		float x = Mathf.Lerp(Camera.allCameras[0].transform.position.x, cameraLocation.transform.position.x, 5 * Time.deltaTime);
		
		// Only x is eased; y is set straight to the anchor's y.
		Camera.allCameras[0].transform.position = new Vector3(x, cameraLocation.transform.position.y, Camera.allCameras[0].transform.position.z);
	}
	
	void OnGUI()
	{
		GUIStyle guiStyle = new GUIStyle();
		guiStyle.fontSize = 72;
        guiStyle.normal.textColor = Color.white;
		
		// The button sits at a fixed 600 pixels from the top whatever the screen height, and
		// starts 160 pixels left of the centre.
		if (GUI.Button (new Rect(Screen.width/2 - 160, 600, Screen.width, 70), "Back", guiStyle)) {
			Application.LoadLevel("MainMenu");
		}
    }
	
	/// <summary>
	/// At the last anchor the index wraps to 0. The camera is first moved to CameraLeftEdge, so
	/// Update eases it in from the left instead of sweeping back across every anchor.
	/// </summary>
	public void CameraRight() {
		if (CameraIndex < CameraLocations.Count-1) {
			CameraIndex++;
		} else {
			Camera.allCameras[0].transform.position = new Vector3(CameraLeftEdge.transform.position.x, Camera.allCameras[0].transform.position.y, Camera.allCameras[0].transform.position.z);
			CameraIndex = 0;
		}
	}
	
	/// <summary>
	/// This mirrors CameraRight: at index 0 the camera jumps to CameraRightEdge and the index wraps
	/// to the last anchor.
	/// </summary>
	public void CameraLeft() {
		if (CameraIndex > 0) {
			CameraIndex--;
		} else {
			Camera.allCameras[0].transform.position = new Vector3(CameraRightEdge.transform.position.x, Camera.allCameras[0].transform.position.y, Camera.allCameras[0].transform.position.z);
			CameraIndex = CameraLocations.Count-1;
		}
	}
}
