using System.Linq;
using UnityEngine;
using Xunit;

// The engine is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the levels as example/ registers them: frames, keys, clicks and the engine's messages.
/// </summary>
static class Play
{
	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	public static void Key(KeyCode key)
	{
		Input.ReleaseKey(key);
		Engine.Frame();
	}

	public static void Button(string name)
	{
		Input.PressButton(name);
		Engine.Frame();
	}

	// The click counts in the next frame, and a page it opens is drawn in the one after.
	public static void Click(string text)
	{
		Assert.True(GUI.Click(text), "no control " + text);
		Frames(2);
	}

	public static bool Shows(string text) => GUI.record.Any(l => l.Contains("\"" + text + "\""));

	// An object by a path of names from an active root, as A/B/C.
	public static GameObject Find(string path) => Program.Find(path);

	public static T Get<T>(string path) where T : Component => Find(path).GetComponent<T>();

	// The engine's physics part: the player's collider meets the object.
	public static void Touch(string path, string message = "OnTriggerEnter")
	{
		Find(path).SendMessage(message, Find("Player").GetComponent<Collider>());
	}
}
