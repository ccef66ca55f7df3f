using UnityEngine;

/// <summary>
/// Sends OnSwipeLeft or OnSwipeRight to this object when a touch ends far enough to the left or
/// right of where it began.
/// </summary>
public class SwipeScript : MonoBehaviour {

	// In pixels, along x.
	public float MinSwipeDistance = 100;

	private Vector2 startPosition;

	// Update is called once per frame
	void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);

			if (touch.phase == TouchPhase.Began) {
				startPosition = touch.position;
			} else if (touch.phase == TouchPhase.Ended) {
				float distance = touch.position.x - startPosition.x;

				if (distance <= -MinSwipeDistance) {
					gameObject.SendMessage("OnSwipeLeft", SendMessageOptions.DontRequireReceiver);
				} else if (distance >= MinSwipeDistance) {
					gameObject.SendMessage("OnSwipeRight", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
