using UnityEngine;

/// <summary>
/// Moves a bone back and forth between two boundaries, and each tap rewards the player dog by how
/// close to the centre zones the bone is.
/// </summary>
public class BoneTapScript : MonoBehaviour
{
	public GameObject playerDog;
	private PlayerScript playerScript;
	
	public GameObject Bone;
	public GameObject LeftBoundary;
	public GameObject LeftYellowBoundary;
	public GameObject LeftGreenBoundary;
	public GameObject RightBoundary;
	public GameObject RightYellowBoundary;
	public GameObject RightGreenBoundary;
	
	private float start;
	private float end;
	
	// this is the direction the object is moving
	// true = move left, false = move right
	private bool goLeft;
	
	protected bool paused;
	
	void OnPauseGame()
	{
		paused = true;
	}
	
	void OnResumeGame()
	{
		paused = false;
	}
	
    // Use this for initialization
    void Start()
    {
		playerScript = playerDog.GetComponent<PlayerScript>();
    }
	
	/// <summary>
	/// Also records the boundary positions in start and end from the current transforms every call,
	/// so moving the boundaries takes effect at once.
	/// </summary>
	Vector3 CalculateBonePosition()
	{
		start = LeftBoundary.transform.position.x;
		end = RightBoundary.transform.position.x;

		float speed = 0.05f;

		// this is meant to simulate a ping pong between the two boundaries
		if (goLeft) {
			if (Bone.transform.position.x < start) {
				goLeft = false;
			}
		}
		if (!goLeft) {
			if (Bone.transform.position.x > end) {
				goLeft = true;
			}
		}
		
		float moveAmount;

		if (goLeft) 
		{
			moveAmount = -speed;
		} 
		else 
		{ 
			moveAmount = speed;
		}
		return new Vector3(Bone.transform.position.x + moveAmount, Bone.transform.position.y, Bone.transform.position.z);
	}
	
	/// <summary>
	/// The green zone is checked first because it lies inside the yellow one, and a tap outside
	/// both costs 0.3 velocity.
	/// </summary>
	void ProcessClick()
	{
		// the more precise the aim, the higher the velocity
		if (Bone.transform.position.x > LeftGreenBoundary.transform.position.x) 
		{ 
			if (Bone.transform.position.x < RightGreenBoundary.transform.position.x) 
			{ 
				playerScript.AddVelocity(2.0f);
				return;
			}
		}
		if (Bone.transform.position.x > LeftYellowBoundary.transform.position.x) 
		{ 
			if (Bone.transform.position.x < RightYellowBoundary.transform.position.x) 
			{ 
				playerScript.AddVelocity(1.325f);
				return;
			}
		}
		playerScript.AddVelocity(-0.3f);
	}

    // Update is called once per frame
    void Update()
    {
		if (paused)
		{
			return;
		}

		if(!this.gameObject.activeSelf) return;
		
		GameObject gameController = GameObject.FindWithTag("GameController");
		RaceControllerScript raceController = gameController.GetComponent<RaceControllerScript>();
		if(!raceController.RaceStarted) return;
		
		// Android and iPhone read touches, and every other platform uses the mouse.
		if (RuntimePlatform.Android != Application.platform && RuntimePlatform.IPhonePlayer != Application.platform)
		{
			// Use mouse for testing purpose
			if (Input.GetMouseButtonDown(0))
			{ 
				ProcessClick();
			} 
		} 
		else
		{
			int nbTouch = Input.touchCount;
			
			// Each new touch in the frame counts as its own tap, so multi-finger taps score
			// several times.
			for(int i=0;i<nbTouch;i++)
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					ProcessClick();
				}
			}
		}
		
		Vector3 currentPosition = CalculateBonePosition();
		Bone.transform.position = currentPosition;
    }
}
