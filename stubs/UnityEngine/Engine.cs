// Stand-in for the Unity engine's own loop, which the host drives: the level's objects, the input
// of the coming frame, and one call that runs a frame. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public class ScreenItem
		{
			public string Kind;
			public Rect Rect;
			public string Text;
			public Color Color;
		}

		internal class Coroutine
		{
			public MonoBehaviour Owner;
			public IEnumerator Routine;
			public float WakeTime;

			public bool Step()
			{
				if (Time.realtimeSinceStartup < WakeTime)
				{
					return true;
				}
				if (!Routine.MoveNext())
				{
					return false;
				}
				var wait = Routine.Current as WaitForSeconds;
				WakeTime = Time.realtimeSinceStartup + (wait == null ? 0 : wait.seconds);
				return true;
			}
		}

		public static List<GameObject> Objects = new List<GameObject>();
		internal static List<Component> Components = new List<Component>();
		internal static List<Coroutine> Coroutines = new List<Coroutine>();
		static HashSet<Tuple<Collider2D, Collider2D>> overlapping = new HashSet<Tuple<Collider2D, Collider2D>>();

		// The last frame's screen.
		public static List<ScreenItem> ScreenItems = new List<ScreenItem>();

		// Builds the level of the given name; registered by the host.
		public static Action<string> Loader;
		internal static string PendingLevel;
		internal static int FrameCount;

		// The input of the coming frame; cleared after it.
		public static Vector2? Click;
		public static string ClickObject;
		public static bool MouseDown;
		public static bool Fire1;
		public static List<Touch> Touches = new List<Touch>();

		/// <summary>
		/// Drops the level's objects and builds the named level.
		/// </summary>
		public static void Load(string level)
		{
			ScreenItems.Clear();
			Objects.Clear();
			Components.Clear();
			Coroutines.Clear();
			overlapping.Clear();
			PendingLevel = null;
			Application.loadedLevelName = level;
			Loader(level);
		}

		/// <summary>
		/// Restarts the clock and the sound, as a new run of the game.
		/// </summary>
		public static void Reset()
		{
			FrameCount = 0;
			AudioListener.pause = false;
		}

		public static void Frame()
		{
			FrameCount++;
			bool called = true;
			while (called)
			{
				called = Each("Awake", s => !s.awoken, s => s.awoken = true) | Each("Start", s => !s.started, s => s.started = true);
			}

			var colliders = Components.OfType<Collider2D>().Where(c => c.gameObject.activeInHierarchy).ToList();
			var now = new HashSet<Tuple<Collider2D, Collider2D>>();
			foreach (var trigger in colliders.Where(c => c.isTrigger))
			{
				foreach (var other in colliders.Where(c => c != trigger && trigger.Overlaps(c)))
				{
					var pair = Tuple.Create(trigger, other);
					now.Add(pair);
					if (!overlapping.Contains(pair))
					{
						Send(trigger.gameObject, "OnTriggerEnter2D", other);
					}
				}
			}
			overlapping = now;

			var clicked = Objects.FirstOrDefault(go => go.name == ClickObject && go.activeInHierarchy);
			if (clicked != null)
			{
				Send(clicked, "OnMouseDown");
				Send(clicked, "OnMouseUp");
			}

			Each("Update", s => s.started, s => { });
			foreach (var coroutine in Coroutines.ToList())
			{
				if (coroutine.Owner.gameObject.destroyed || !coroutine.Step())
				{
					Coroutines.Remove(coroutine);
				}
			}
			ScreenItems.Clear();
			Each("OnGUI", s => s.started, s => { });

			var gone = Objects.Where(go => IsDestroyed(go.transform)).ToList();
			Objects.RemoveAll(gone.Contains);
			Components.RemoveAll(c => gone.Contains(c.gameObject));
			Click = null;
			ClickObject = null;
			MouseDown = false;
			Fire1 = false;
			Touches.Clear();
			if (PendingLevel != null)
			{
				Load(PendingLevel);
			}
		}

		static bool IsDestroyed(Transform transform)
		{
			return transform != null && (transform.gameObject.destroyed || IsDestroyed(transform.parent));
		}

		/// <summary>
		/// Calls the method on each script of an active object that the test picks, in the order the
		/// level added them; tells whether any was called.
		/// </summary>
		static bool Each(string method, Func<MonoBehaviour, bool> test, Action<MonoBehaviour> mark)
		{
			bool called = false;
			foreach (var script in Components.OfType<MonoBehaviour>().ToList())
			{
				if (script.gameObject.activeInHierarchy && !script.gameObject.destroyed && test(script))
				{
					mark(script);
					Call(script, method, null);
					called = true;
				}
			}
			return called;
		}

		internal static void Send(GameObject gameObject, string method, object argument = null)
		{
			foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
			{
				Call(script, method, argument);
			}
		}

		/// <summary>
		/// Calls the script's method of that name, public or not, if it has one.
		/// </summary>
		internal static object Call(MonoBehaviour script, string method, object argument)
		{
			var info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
			{
				return null;
			}
			try
			{
				return info.Invoke(script, info.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				return null;
			}
		}
	}
}
