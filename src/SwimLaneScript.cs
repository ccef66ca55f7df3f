/*
 * Drives a miniature progress display: each frame it maps each of the four dogs' x progress
 * between StartingLine and FinishLine onto a short horizontal lane around this object. Start fixes
 * the lane ends once from this object's position. Update then places the matching marker for each
 * dog along that lane, keeping the marker's own y and z.
 */
using UnityEngine;

public class SwimLaneScript : MonoBehaviour {	
	public GameObject StartingLine;
	public GameObject FinishLine;
	
	public GameObject PlayerDog;
	public GameObject OpponentDog1;
	public GameObject OpponentDog2;
	public GameObject OpponentDog3;
	
	public GameObject SwimLanePlayerDog;
	public GameObject SwimLaneOpponentDog1;
	public GameObject SwimLaneOpponentDog2;
	public GameObject SwimLaneOpponentDog3;
	
	private float swimLaneStart;
	private float swimLaneEnd;
	
	private float swimLaneLength;
	
	private float totalDistance;
	
	
	
	// Use this for initialization
	void Start () {
		// The offsets are not symmetric, so the lane runs from x-0.117 to x+0.135, a length of
		// 0.252.
		swimLaneStart = transform.position.x - 0.117f;
		swimLaneEnd = transform.position.x + 0.135f;
		
		swimLaneLength = swimLaneEnd - swimLaneStart;
	}
	
	private Vector3 CalculateSwimLanePosition(GameObject dog, GameObject swimLaneDog) {
		// Only x is used, measured from the starting line.
		float distanceSoFar = dog.transform.position.x - StartingLine.transform.position.x;
		
		// The fraction is not clamped. A dog behind the start gives a negative value, and one past
		// the finish gives more than 1. Example: start 0, finish 50, dog at 25 gives 0.5, so the
		// marker sits 0.126 past swimLaneStart. If both lines share an x, totalDistance is 0 and
		// the result is infinite or NaN.
		float percentage = distanceSoFar / totalDistance;
		
		float amountToMoveAlongSwimLane = swimLaneLength * percentage;
		
		float finalLocation = swimLaneStart + amountToMoveAlongSwimLane;
		
		Vector3 finalPosition = new Vector3(finalLocation, swimLaneDog.transform.position.y, swimLaneDog.transform.position.z);
		
		return finalPosition;
	}
	
	// Update is called once per frame
	void Update () {
		// This is recomputed every frame rather than in Start, so a later move of FinishLine is
		// picked up.
		totalDistance = FinishLine.transform.position.x - StartingLine.transform.position.x;
		
		Vector3 dogPosition = CalculateSwimLanePosition(PlayerDog, SwimLanePlayerDog);
		SwimLanePlayerDog.transform.position = dogPosition;
		
		dogPosition = CalculateSwimLanePosition(OpponentDog1, SwimLaneOpponentDog1);
		SwimLaneOpponentDog1.transform.position = dogPosition;
		
		dogPosition = CalculateSwimLanePosition(OpponentDog2, SwimLaneOpponentDog2);
		SwimLaneOpponentDog2.transform.position = dogPosition;
		
		dogPosition = CalculateSwimLanePosition(OpponentDog3, SwimLaneOpponentDog3);
		SwimLaneOpponentDog3.transform.position = dogPosition;
	}
}
