/*
 * Reads the platform and the prefs file from the command line, starts the game on the SplashScreen
 * level, then turns each input line into input state on Engine plus one or more Engine.Frame
 * calls. Frames run only when a command asks for them, so game time moves only with frames, holds,
 * clicks, taps and swipes. Show prints the state left by the last frame, and the tests call Start
 * and Run directly.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the game in place of the engine: builds the SplashScreen level, then runs frames from the
/// commands typed on standard input, one a line, until quit or the end of input.
/// </summary>
public static class Program
{
	const string Usage = "commands: frames N | click X Y | tap [NAME] | hold N | swipe left|right | show | quit";

	public static void Main(string[] args)
	{
		var platform = RuntimePlatform.WindowsPlayer;
		var prefs = "PlayerPrefs.txt";
		// Arguments are read as flag and value pairs. Unknown flags and a trailing unpaired word
		// are ignored, and a platform name that RuntimePlatform lacks makes Enum.Parse throw
		// before the game starts.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--platform")
			{
				platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[i + 1]);
			}
			else if (args[i] == "--prefs")
			{
				prefs = args[i + 1];
			}
		}
		Start(platform, prefs);

		string line;
		// Ends at end of input or on a line that trims to quit; an exception from one command is
		// printed and the loop goes on.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e);
			}
		}
	}

	public static void Start(RuntimePlatform platform, string prefs)
	{
		Application.platform = platform;
		PlayerPrefs.Path = prefs;
		Engine.Reset();
		Engine.Loader = Levels.Build;
		Engine.Load("SplashScreen");
	}

	public static void Run(string line)
	{
		// Empty entries are dropped, so extra spaces are harmless; a blank line gives the empty
		// command and so the usage text.
		var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		int count;
		// Fire1 is set on every frame, true for hold and false for frames. A count of zero or less
		// runs no frame, and a count that is not an integer falls through to the usage text.
		if ((command == "frames" || command == "hold") && words.Length == 2 && int.TryParse(words[1], out count))
		{
			for (int i = 0; i < count; i++)
			{
				Engine.Fire1 = command == "hold";
				Engine.Frame();
			}
		}
		else if (command == "click" && words.Length == 3)
		{
			Engine.Click = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
			Engine.Frame();
		}
		else if (command == "tap" && words.Length <= 2)
		{
			// Phones get a touch beginning at the screen's centre, other platforms a mouse press.
			// The named object is checked only to print a warning, and the frame runs either way.
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
			{
				Engine.Touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(Screen.width / 2, Screen.height / 2) });
			}
			else
			{
				Engine.MouseDown = true;
			}
			Engine.ClickObject = words.Length == 2 ? words[1] : null;
			if (Engine.ClickObject != null && !Engine.Objects.Any(go => go.name == Engine.ClickObject && go.activeInHierarchy))
			{
				Console.WriteLine("no active object named " + Engine.ClickObject);
			}
			Engine.Frame();
		}
		else if (command == "swipe" && words.Length == 2 && (words[1] == "left" || words[1] == "right"))
		{
			// Begins mid-screen and ends a third of the screen's width to that side ten frames later.
			float distance = (words[1] == "left" ? -1 : 1) * Screen.width / 3f;
			// Eleven frames, i 0 to 10: Began at 0, Moved for 1 to 9 and Ended at 10, each step a
			// tenth of the distance further along.
			for (int i = 0; i <= 10; i++)
			{
				var phase = i == 0 ? TouchPhase.Began : i == 10 ? TouchPhase.Ended : TouchPhase.Moved;
				Engine.Touches.Add(new Touch { phase = phase, position = new Vector2(Screen.width / 2 + distance * i / 10, Screen.height / 2) });
				Engine.Frame();
			}
		}
		else if (command == "show")
		{
			Show();
		}
		else
		{
			Console.WriteLine(Usage);
		}
	}

	/// <summary>
	/// Prints the last frame's screen: the GUI, the GUI texts, the active objects and the sounds.
	/// </summary>
	static void Show()
	{
		foreach (var item in Engine.ScreenItems)
		{
			Console.WriteLine("{0} \"{1}\" at {2},{3} size {4}x{5} colour {6:0.##},{7:0.##},{8:0.##},{9:0.##}", item.Kind, item.Text,
				item.Rect.x, item.Rect.y, item.Rect.width, item.Rect.height, item.Color.r, item.Color.g, item.Color.b, item.Color.a);
		}
		var active = Engine.Objects.Where(go => go.activeInHierarchy).ToList();
		foreach (var gameObject in active.Where(go => go.GetComponent<GUIText>() != null))
		{
			Console.WriteLine("text {0} \"{1}\"", gameObject.name, gameObject.GetComponent<GUIText>().text);
		}
		foreach (var gameObject in active)
		{
			var position = gameObject.transform.position;
			Console.WriteLine("object {0} at {1:0.00},{2:0.00},{3:0.00}", gameObject.name, position.x, position.y, position.z);
		}
		// Sounds are listed from all objects, inactive ones too, unlike the object list above.
		foreach (var gameObject in Engine.Objects.Where(go => go.audio != null))
		{
			Console.WriteLine("sound {0} played {1}", gameObject.name, gameObject.audio.timesPlayed);
		}
		Console.WriteLine("sound is " + (AudioListener.pause ? "paused" : "on"));
	}
}
