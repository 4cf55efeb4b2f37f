// Stand-in for the Unity engine: screen, input, time, prefs, levels, GUI and audio listener. The
// public fields that Unity has no setter for are the host's to set.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		// A press or a release of the left button in this frame.
		public static bool down, up;
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
	}

	public static class Time
	{
		public static float time, deltaTime = 1f / 32;
	}

	// Kept in memory.
	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return saved.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return saved.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { saved[key] = value; }
		public static void SetString(string key, string value) { saved[key] = value; }
		public static void DeleteAll() { saved.Clear(); }
	}

	public static class Application
	{
		// The scene goes at the end of the frame, and the host builds the new one.
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		// The texts drawn in the last frame.
		public static readonly List<string> labels = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
	}
}
