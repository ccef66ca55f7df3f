// Stand-in for the Unity engine's API: immediate-mode GUI kept as text, with no rendering.
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor = new Color(0, 0, 0, 1);
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>
	/// Each call is kept as the frame's screen; a button is pressed in a frame that carries a click
	/// inside its rect.
	/// </summary>
	public static class GUI
	{
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.ScreenItems.Add(new Engine.ScreenItem { Kind = "button", Rect = position, Text = text, Color = style.normal.textColor });
			return Engine.Click.HasValue && position.Contains(Engine.Click.Value);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.ScreenItems.Add(new Engine.ScreenItem { Kind = "label", Rect = position, Text = text, Color = style.normal.textColor });
		}
	}
}
