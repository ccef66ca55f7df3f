/*
 * Runs a tapping mini-game in which nine number objects must be tapped in order from 1 to 9.
 * Update waits for the race controller to report that the race has started, then calls Init once,
 * which shuffles the numbers' positions and shows them. NumberScript routes each tap to
 * NumberTapped. A correct tap hides that number, hides the ring and gives the player dog 3
 * velocity, while a wrong tap places the ring on the tapped number. After 9, Init lays out a new
 * round, and pause messages freeze Update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class NumberTapScript : MonoBehaviour {

	public Transform TopLeft;
	public Transform BottomRight;

	public GameObject Number1;
	public GameObject Number2;
	public GameObject Number3;
	public GameObject Number4;
	public GameObject Number5;
	public GameObject Number6;
	public GameObject Number7;
	public GameObject Number8;
	public GameObject Number9;

	public GameObject NumberRing;
	public GameObject PlayerDog;

	System.Random random = new System.Random();
	
	PlayerScript playerScript;

	bool firstDisplayed = false;

	int nextNumber = 1;

	List<GameObject> numbers;

	protected bool paused;
	
	void OnPauseGame() {
		paused = true;
	}
	
	void OnResumeGame() {
		paused = false;
	}

	/// <summary>
	/// Draws without replacement, so the result is a permutation of 0 to count−1; for count 3,
	/// drawing position 1 of [0,1,2] yields 1 and leaves [0,2], and so on.
	/// </summary>
	IEnumerable<int> RandomIndicies(int count) {
		
		var remaining = Enumerable.Range (0, count).ToList();
		var results = new List<int>();
		
		for (var i = 0; i < count; i++) {
			
			var randomIndex = random.Next(0, remaining.Count);
			results.Add(remaining[randomIndex]);
			remaining.RemoveAt(randomIndex);
		}
		
		return results;
	}
	
	public void NumberTapped(GameObject numberObject) {

		var number = numberObject.GetComponent<NumberScript> ();
		
		if (number.Number == nextNumber) {

			numberObject.SetActive(false);
			NumberRing.SetActive(false);
			nextNumber++;

			playerScript.AddVelocity(3f);

			// nextNumber reaches 10 only after 9 was tapped, which ends the round.
			if (nextNumber >= 10) {
				Init();
			}

		} else {
			NumberRing.transform.position = numberObject.transform.position;
			NumberRing.SetActive (true);
		}
	}

	/// <summary>
	/// Reuses the numbers' own current positions as the slots. One shuffle gives both x and y, so
	/// each number lands on a slot of its own.
	/// </summary>
	public void Init() {
		
		var slots = Shuffle (numbers);

		var xs = slots.Select (x => {
			return x.transform.position.x;
		}).ToList ();
			
		var ys = slots.Select (x => {
			return x.transform.position.y;
		}).ToList ();

		var index = 0;

		foreach (var number in numbers) {
			// The z value comes from this object, not from the number's old position.
			number.transform.position = new Vector3(xs[index], ys[index], gameObject.transform.position.z);
			number.SetActive(true);

			index++;
		}

		nextNumber = 1;
	}

	List<T> Shuffle<T>(List<T> objects) {
		var results = new List<T>();
		foreach (var index in RandomIndicies (objects.Count)) {
			results.Add(objects[index]);
		}

		return results;
	}
	
	void Start () {
		numbers = new List<GameObject> {
			Number1,
			Number2,
			Number3,
			Number4,
			Number5,
			Number6,
			Number7,
			Number8,
			Number9
		};
		
		firstDisplayed = false;

		numbers.ForEach (number => {
			number.SetActive (false);
		});

		playerScript = PlayerDog.GetComponent<PlayerScript> ();
	}
	
	void Update () {
		if (paused) {
			return;
		}

		if (!gameObject.activeSelf) {
			return;
		}

		var gameController = GameObject.FindWithTag ("GameController");
		var gameControllerScript = gameController.GetComponent<RaceControllerScript> ();
		
		if (!gameControllerScript.RaceStarted) {
			return;
		}

		if (!firstDisplayed) {
			firstDisplayed = true;
			Init();
		}
	}
}
