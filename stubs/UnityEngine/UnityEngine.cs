/*
 * Stands in for the Unity engine: only the members that the code under src/ calls. GUI records each
 * control it is asked to draw in GUI.drawn, and GUI.Button reports a click when GUI.click lies inside
 * its Rect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
	}

	public static class GUI
	{
		public static List<(string control, Rect rect, string text)> drawn = new List<(string, Rect, string)>();
		public static Vector2? click;

		public static bool Button(Rect position, string text)
		{
			drawn.Add(("Button", position, text));
			return click is Vector2 p && p.X >= position.x && p.X < position.x + position.width
				&& p.Y >= position.y && p.Y < position.y + position.height;
		}

		public static string TextField(Rect position, string text)
		{
			drawn.Add(("TextField", position, text));
			return text;
		}

		public static void Label(Rect position, string text)
		{
			drawn.Add(("Label", position, text));
		}

		public static string TextArea(Rect position, string text)
		{
			drawn.Add(("TextArea", position, text));
			return text;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class TextAsset
	{
		public string text { get; set; }
	}

	public static class Resources
	{
		public static object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(Directory.GetCurrentDirectory(), "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
		}
	}
}
