using UnityEngine;

public class FinishLineScript : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Marks whichever racer enters the trigger as finished, and a collider without either script
	/// is ignored.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col) 
	{
		GameObject dog = col.gameObject;
		
		PlayerScript playerScript = dog.GetComponent<PlayerScript>();
		if(null != playerScript) 
		{
			playerScript.Finished = true;
		}
		
		OpponentScript opponentScript = dog.GetComponent<OpponentScript>();
		if(null != opponentScript) 
		{
			opponentScript.Finished = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
