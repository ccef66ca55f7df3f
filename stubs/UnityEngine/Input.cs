// Stand-in for the Unity engine's API: the input of one frame, as the host sets it.
namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Engine.MouseDown;
		}

		/// <summary>
		/// Fire1 is held with the mouse button or on its own.
		/// </summary>
		public static bool GetButton(string buttonName)
		{
			return buttonName == "Fire1" && (Engine.Fire1 || Engine.MouseDown);
		}

		public static int touchCount
		{
			get { return Engine.Touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return Engine.Touches[index];
		}
	}
}
