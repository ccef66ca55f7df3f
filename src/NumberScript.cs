/*
 * Forwards a tap on this number object, passing the object itself, to the NumberTapScript on the
 * linked NumberTap object.
 */
using UnityEngine;

public class NumberScript : MonoBehaviour {

	public GameObject NumberTap;
	public int Number;

	NumberTapScript numberTapScript;

	void Start () {
		numberTapScript = NumberTap.GetComponent<NumberTapScript> ();
	}
	
	public void OnMouseDown() {
		numberTapScript.NumberTapped (gameObject);
	}

	void Update () {
	
	}
}
