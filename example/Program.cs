using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part in place of Unity: loads the title scene, then plays frames on typed commands
/// and prints what the scripts print and the GUI when it changes.
/// </summary>
public static class Program
{
	static string lastGui;

	public static void Main()
	{
		// Invariant culture, so the numbers typed for axis and click parse with a dot on any
		// machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Run(Console.In);
	}

	public static void Run(TextReader input)
	{
		// Cleared so the first GUI of a new run prints even if it matches the last run's.
		lastGui = null;
		Levels.Start(0);
		// -1 matches no level, so the level line prints after the first command.
		int level = -1;
		string line;
		while (!Application.quit && (line = input.ReadLine()) != null)
		{
			// At most two parts, keeping spaces in the rest, as in "click Start Game".
			string[] word = line.Trim().Split(' ', 2);
			if (word[0] == "" || word[0].StartsWith("#"))
				continue;
			Console.WriteLine("> " + line.Trim());
			string rest = word.Length > 1 ? word[1] : "";
			try
			{
				Command(word[0], rest);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
			if (Application.loadedLevel != level)
				Console.WriteLine("level " + (level = Application.loadedLevel) + " \"" + Application.loadedLevelName + "\"");
			string gui = string.Join("\n", GUI.record);
			if (gui != lastGui)
				Console.WriteLine("GUI:\n" + (gui == "" ? "(nothing)" : gui));
			lastGui = gui;
		}
		if (Application.quit)
			Console.WriteLine("quit");
	}

	static void Command(string command, string rest)
	{
		string[] args = rest.Split(' ');
		// Commands that leave by break run one frame afterwards; frames, axis, send, show and
		// unknown ones do not.
		switch (command)
		{
			case "frames":
				for (int i = int.Parse(rest); i > 0 && !Application.quit; i--)
					Engine.Frame();
				return;
			case "key":
				Input.ReleaseKey(Enum.Parse<KeyCode>(rest));
				break;
			case "button":
				Input.PressButton(rest);
				break;
			case "axis":
				// The last space splits name from value, so names like "Mouse X" work; with no
				// space Substring throws and Run prints it.
				int space = rest.LastIndexOf(' ');
				Input.SetAxis(rest.Substring(0, space), float.Parse(rest.Substring(space + 1)));
				return;
			case "click":
				if (args.Length == 2 && float.TryParse(args[0], out float x) && float.TryParse(args[1], out float y))
					GUI.Click(x, y);
				else if (!GUI.Click(rest))
					Console.WriteLine("no control \"" + rest + "\"");
				break;
			case "send":
				Engine.StartScripts();
				Collider other = args.Length > 2 ? Find(args[2]).GetComponent<Collider>() : null;
				Find(args[0]).SendMessage(args[1], other);
				return;
			case "show":
				Show(Find(rest));
				return;
			default:
				Console.WriteLine("unknown command");
				return;
		}
		Engine.Frame();
	}

	// An object by name, or by a path of names from a root, as A/B/C.
	public static GameObject Find(string path)
	{
		string[] names = path.Split('/');
		// Only the first name is searched from the roots; each further one is a child of the last.
		// A missing step throws, which Run prints.
		Transform t = GameObject.Find(names[0])?.transform;
		for (int i = 1; i < names.Length && t != null; i++)
			t = t.FindChild(names[i]);
		return t?.gameObject ?? throw new ArgumentException("no object " + path);
	}

	static void Show(GameObject obj)
	{
		Console.WriteLine(obj.name + " position " + obj.transform.position + " rotation " + obj.transform.rotation + " active " + obj.activeSelf);
		foreach (Component c in obj.GetComponents())
		{
			List<string> fields = new List<string>();
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.Name != "gameObject")
				{
					object value = f.GetValue(c);
					fields.Add(f.Name + " = " + (value is Array a ? "[" + string.Join(", ", a.Cast<object>()) + "]" : value));
				}
			}
			Console.WriteLine("  " + c.GetType().Name + (fields.Count > 0 ? ": " + string.Join(", ", fields) : ""));
		}
	}
}
