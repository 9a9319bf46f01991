// A stand-in for the Unity engine (not the engine): rendering, light and sound, kept as state only.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Draws its object with materials; here only the state is kept.
	/// </summary>
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material(Shader.Find("Diffuse")) };

		public Material material
		{
			get => materials[0];
			set => materials[0] = value;
		}
	}

	/// <summary>
	/// A line between two points.
	/// </summary>
	public class LineRenderer : Renderer
	{
		readonly Vector3[] positions = new Vector3[2];

		public void SetPosition(int index, Vector3 position)
		{
			positions[index] = position;
		}

		// Host side.
		public Vector3 GetPosition(int index) => positions[index];
	}

	/// <summary>
	/// A shader and its named values; color is "_Color".
	/// </summary>
	public class Material : Object
	{
		public Shader shader;
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color> { { "_Color", Color.white } };
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Color color
		{
			get => GetColor("_Color");
			set => SetColor("_Color", value);
		}

		public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out Color c) ? c : default;

		public void SetColor(string propertyName, Color color)
		{
			colors[propertyName] = color;
		}

		public void SetFloat(string propertyName, float value)
		{
			floats[propertyName] = value;
		}

		// Host side.
		public float GetFloat(string propertyName) => floats[propertyName];

		public override string ToString() => shader.name + " " + color;
	}

	/// <summary>
	/// One shader per name, so shaders compare by reference.
	/// </summary>
	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			if (!shaders.TryGetValue(name, out Shader s))
				shaders[name] = s = new Shader { name = name };
			return s;
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
		public Color color = Color.white;
		public float range = 10;
	}

	/// <summary>
	/// Plays clips; here only what plays is kept.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool isPlaying;

		// Host side: the last clip played once over.
		public AudioClip lastOneShot;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			lastOneShot = clip;
		}

		// Plays the clip from a new object at the position, so it outlives the caller; clips here
		// have no length, so the object stays until the next load.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			GameObject source = new GameObject("One shot audio");
			source.transform.position = position;
			AudioSource audio = source.AddComponent<AudioSource>();
			audio.clip = clip;
			audio.Play();
		}
	}

	public class AudioClip : Object
	{
	}

	public class GUIText : Component
	{
		public string text;
		public Color color = Color.white;
	}

	public class GUITexture : Component
	{
		public Color color = Color.white;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}
}
