// A stand-in for the Unity engine (not the engine): time, input, screen, application and camera.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Game time; each frame stands for 0.02 s, scaled by timeScale.
	/// </summary>
	public static class Time
	{
		public static float time;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;

		public static float deltaTime => 0.02f * timeScale;
	}

	public enum KeyCode
	{
		Escape,
		BackQuote
	}

	/// <summary>
	/// Input as the host sets it: axes held until changed, buttons and keys for one frame.
	/// </summary>
	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<string> buttonsDown = new HashSet<string>();
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;

		public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);

		public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);

		// Host side.
		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		// Host side: pressed in the next frame only.
		public static void PressButton(string buttonName)
		{
			buttonsDown.Add(buttonName);
		}

		// Host side: released in the next frame only.
		public static void ReleaseKey(KeyCode key)
		{
			keysUp.Add(key);
		}
	}

	/// <summary>
	/// The window: its size, full screen mode and cursor lock.
	/// </summary>
	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static bool fullScreen;
		public static bool lockCursor;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	/// <summary>
	/// The build's level list and loading; a load takes effect at the end of the frame.
	/// </summary>
	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";

		// Host side: the build's levels, each a name and the builder of its scene.
		public static readonly List<(string name, Action build)> levels = new List<(string, Action)>();

		// Host side: set once Quit is called.
		public static bool quit;

		internal static int pendingLevel = -1;

		public static int levelCount => levels.Count;

		public static void LoadLevel(int index)
		{
			pendingLevel = index;
		}

		public static void LoadLevel(string name)
		{
			pendingLevel = levels.FindIndex(l => l.name == name);
		}

		public static void Quit()
		{
			quit = true;
		}
	}

	/// <summary>
	/// Debugging aids; there is no editor to pause.
	/// </summary>
	public static class Debug
	{
		public static void Break()
		{
			Console.WriteLine("Debug.Break");
		}
	}

	/// <summary>
	/// A view; main is the first enabled one on an active object.
	/// </summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject o in Engine.objects)
				{
					Camera c = o.GetComponent<Camera>();
					if (c != null && c.enabled && o.activeInHierarchy)
						return c;
				}
				return null;
			}
		}
	}
}
