// A stand-in for the Unity engine (not the engine): immediate mode GUI, recorded as text lines.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Controls drawn each frame; each is recorded with its screen rect, and a host click counts in
	/// the next frame.
	/// </summary>
	public static class GUI
	{
		public static Color contentColor = Color.white;

		// Host side: what the last frame drew, a line a control.
		public static List<string> record = new List<string>();

		static readonly List<(string text, Rect rect)> drawn = new List<(string, Rect)>();
		static readonly Stack<Rect> groups = new Stack<Rect>();
		static float clickX, clickY;
		internal static bool clicked;

		public static void BeginGroup(Rect position)
		{
			groups.Push(ToScreen(position));
		}

		public static void EndGroup()
		{
			groups.Pop();
		}

		public static void Box(Rect position, string text)
		{
			Draw("Box", position, text);
		}

		public static void Label(Rect position, string text)
		{
			Draw("Label", position, text);
		}

		public static bool Button(Rect position, string text)
		{
			Rect r = Draw("Button", position, text);
			if (!clicked || !r.Contains(clickX, clickY))
				return false;
			clicked = false;
			return true;
		}

		public static bool Button(Rect position, GUIContent content) => Button(position, content.text);

		public static bool Button(Rect position, Texture image) => Button(position, "[" + image + "]");

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Rect r = Draw("HorizontalSlider", position, value.ToString(CultureInfo.InvariantCulture));
			if (!clicked || !r.Contains(clickX, clickY))
				return value;
			clicked = false;
			return leftValue + (clickX - r.x) / r.width * (rightValue - leftValue);
		}

		// Host side: a click at a screen point, counted in the next frame.
		public static void Click(float x, float y)
		{
			clickX = x;
			clickY = y;
			clicked = true;
		}

		// Host side: a click on the centre of the control drawn with this text in the last frame.
		public static bool Click(string text)
		{
			foreach ((string t, Rect r) in drawn)
			{
				if (t == text)
				{
					Click(r.x + r.width / 2, r.y + r.height / 2);
					return true;
				}
			}
			return false;
		}

		internal static void BeginFrame()
		{
			record = new List<string>();
			drawn.Clear();
			groups.Clear();
			contentColor = Color.white;
		}

		static Rect ToScreen(Rect r)
		{
			if (groups.Count > 0)
			{
				r.x += groups.Peek().x;
				r.y += groups.Peek().y;
			}
			return r;
		}

		static Rect Draw(string kind, Rect position, string text)
		{
			Rect r = ToScreen(position);
			drawn.Add((text, r));
			string line = string.Format(CultureInfo.InvariantCulture, "{0} \"{1}\" ({2}, {3}, {4}, {5})", kind, text, r.x, r.y, r.width, r.height);
			Color c = contentColor;
			record.Add(c.r == 1 && c.g == 1 && c.b == 1 && c.a == 1 ? line : line + " " + c);
			return r;
		}
	}

	/// <summary>
	/// A control's text; the tooltip is not shown.
	/// </summary>
	public class GUIContent
	{
		public string text;

		public GUIContent(string text, string tooltip)
		{
			this.text = text;
		}
	}
}
