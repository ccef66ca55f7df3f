// Stand-in for the Unity engine's API: the built-in components that the scripts use.
// Nothing is drawn or heard: each keeps its values for the host to show.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GUIText : Component
	{
		public string text;
		public Color color = Color.white;
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
	}

	public class AudioSource : Component
	{
		// Stand-in only: how many times Play was called.
		public int timesPlayed { get; private set; }

		public void Play()
		{
			timesPlayed++;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Component
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}
	}

	public class Camera : Component
	{
		public static Camera[] allCameras
		{
			get { return Engine.Components.OfType<Camera>().Where(c => c.gameObject.activeInHierarchy).ToArray(); }
		}
	}

	/// <summary>
	/// A box of the given size centred on its object.
	/// </summary>
	public class Collider2D : Component
	{
		public bool isTrigger;
		public Vector2 size = new Vector2(1, 1);

		internal bool Overlaps(Collider2D other)
		{
			Vector3 a = transform.position;
			Vector3 b = other.transform.position;
			return System.Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && System.Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
		}
	}
}
