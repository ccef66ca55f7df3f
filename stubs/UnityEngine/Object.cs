// Stand-in for the Unity engine's API: objects, components, scripts and transforms of a level.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class Object
	{
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// The object leaves the level at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			var gameObject = obj as GameObject;
			if (gameObject != null)
			{
				gameObject.destroyed = true;
			}
		}

		/// <summary>
		/// The active objects of that type: GameObjects or components on active GameObjects.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.Objects.Where(go => go.activeInHierarchy)
				.SelectMany(go => new Object[] { go }.Concat(go.components))
				.Where(type.IsInstanceOfType).ToArray();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		public string tag;

		public GameObject(string name)
		{
			this.name = name;
			Engine.Objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; private set; }

		public bool activeSelf
		{
			get { return active; }
		}

		/// <summary>
		/// Active when it and all its parents are.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		/// <summary>
		/// Calls the method of that name, public or not, on each script of this object.
		/// </summary>
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Engine.Send(this, methodName);
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Objects.Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public AudioSource audio
		{
			get { return gameObject.audio; }
		}

		public GUIText guiText
		{
			get { return GetComponent<GUIText>(); }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// Runs the named IEnumerator method up to its first yield; the engine's frame steps it on.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			var coroutine = new Engine.Coroutine { Owner = this, Routine = (IEnumerator)Engine.Call(this, methodName, null) };
			Engine.Coroutines.Add(coroutine);
			coroutine.Step();
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Keeps the world position; enumerating it yields its direct children.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		public Vector3 position { get; set; }

		public Transform parent { get; set; }

		public void Translate(Vector3 translation)
		{
			position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}

		public IEnumerator GetEnumerator()
		{
			return Engine.Objects.Select(go => go.transform).Where(t => t.parent == this).ToList().GetEnumerator();
		}
	}
}
