// A stand-in for the Unity engine (not the engine): the host side that runs frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Host side: the scene, and the frame loop that calls the scripts.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

		// Puts the engine back to how it starts.
		public static void Reset()
		{
			objects.Clear();
			invokes.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			Input.axes.Clear();
			ClearOneFrameInput();
			Screen.width = 1024;
			Screen.height = 768;
			Screen.fullScreen = false;
			Screen.lockCursor = false;
			GUI.BeginFrame();
			Application.levels.Clear();
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			Application.pendingLevel = -1;
			Application.quit = false;
		}

		// Runs one frame over a snapshot of the scene.
		public static void Frame()
		{
			List<GameObject> scene = objects.ToList();
			List<MonoBehaviour> scripts = StartScripts();
			foreach (MonoBehaviour s in scripts)
				if (Runs(s) && s.started)
					s.Call("Update");
			foreach (GameObject o in scene)
			{
				Rigidbody body = o.rigidbody;
				if (body == null || !o.activeInHierarchy)
					continue;
				if (body.useGravity)
					body.velocity += Physics.gravity * Time.deltaTime;
				o.transform.position += body.velocity * Time.deltaTime;
			}
			foreach (var due in invokes.Where(i => i.time <= Time.time).ToList())
			{
				invokes.Remove(due);
				if (due.target != null)
					due.target.Call(due.method);
			}
			GUI.BeginFrame();
			foreach (MonoBehaviour s in scripts)
				if (Runs(s) && s.started)
					s.Call("OnGUI");
			ClearOneFrameInput();
			if (Application.pendingLevel >= 0)
				Load();
			Time.time += Time.deltaTime;
		}

		// Starts each script that runs and has not started, over a snapshot of the scene, and returns
		// the snapshot's scripts. A frame begins with it; the host calls it before it sends a message,
		// since Unity starts scripts before a frame's physics.
		public static List<MonoBehaviour> StartScripts()
		{
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour s in scripts)
			{
				if (Runs(s) && !s.started)
				{
					s.started = true;
					s.Call("Start");
				}
			}
			return scripts;
		}

		// Buttons, keys and clicks count for one frame only.
		static void ClearOneFrameInput()
		{
			Input.buttonsDown.Clear();
			Input.keysUp.Clear();
			GUI.clicked = false;
		}

		static bool Runs(MonoBehaviour s) => !s.destroyed && s.enabled && s.gameObject.activeInHierarchy;

		static void Load()
		{
			int index = Application.pendingLevel;
			Application.pendingLevel = -1;
			foreach (GameObject o in objects.ToList())
				if (o.transform.parent == null && !o.kept)
					Object.Destroy(o);
			Application.loadedLevel = index;
			Application.loadedLevelName = Application.levels[index].name;
			Application.levels[index].build();
		}
	}
}
