// Stand-in for Unity's static services (UnityEngine): scenes, time, screen, log, random numbers,
// input, PlayerPrefs and the immediate-mode GUI, all kept by the Engine stand-in.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isLoadingLevel { get { return Engine.loading != null; } }
		public static int loadedLevel { get { return Engine.scenes.IndexOf (Engine.scene); } }
		public static void LoadLevel (string name) { Engine.loading = name; }
		public static void LoadLevel (int index) { Engine.loading = Engine.scenes[index]; }
		public static void OpenURL (string url) { Console.WriteLine ("open URL " + url); }
		public static void Quit () { Console.WriteLine ("quit"); Engine.quit = true; }
	}

	public static class Time
	{
		public static float timeScale = 1, time, deltaTime;
	}

	public static class Screen
	{
		/// <summary>
		/// The screen here is a fixed 1024 by 768, while Unity reports the real size.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
		public static void DrawLine (Vector3 start, Vector3 end, Color color) { }
	}

	public static class Random
	{
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) { return Engine.keys.Contains (key); }
		public static bool GetMouseButtonDown (int button) { return Engine.mouse.Contains (button); }
	}

	public static class PlayerPrefs
	{
		public static int GetInt (string key) { int value; return Engine.prefs.TryGetValue (key, out value) ? value : 0; }
		public static void SetInt (string key, int value) { Engine.prefs[key] = value; }
	}

	public class Texture : Object { }

	public class GUIStyle
	{
		public string name;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (1, 1, 1));

		static void Draw (string what, Rect r, string name) { Engine.drawn.Add (what + " " + name + " " + r); }
		public static void Box (Rect r, string text) { Draw ("Box", r, text); }
		public static void Label (Rect r, string text) { Draw ("Label", r, text); }
		public static void DrawTexture (Rect r, Texture image) { Draw ("Texture", r, image.name); }

		/// <summary>
		/// A press here is a tap inside the rect after the matrix's scale and offset, consumed so
		/// one tap presses one button; Unity reads the mouse event instead.
		/// </summary>
		public static bool Button (Rect r, string text, GUIStyle style)
		{
			Draw ("Button", r, style.name);
			Vector3 s = matrix.scale, p = matrix.position;
			if (Engine.tap == null) return false;
			Vector3 t = Engine.tap.Value;
			if (t.x < p.x + r.x * s.x || t.x > p.x + (r.x + r.width) * s.x || t.y < p.y + r.y * s.y || t.y > p.y + (r.y + r.height) * s.y)
				return false;
			Engine.tap = null;
			return true;
		}
	}
}
