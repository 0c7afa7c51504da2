// Stand-in for the engine: time, input, saved settings, scene loading and the log, as the game scripts call them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		/// <summary>Scaled seconds since the scene started.</summary>
		public static float time { get { return (float)now; } }

		/// <summary>The scaled length of the current frame.</summary>
		public static float deltaTime { get; internal set; }

		/// <summary>At 0 time stands still, and so do the waits that count on it.</summary>
		public static float timeScale { get; set; } = 1;
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; } = 1;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		/// <summary>A key never set reads 0.</summary>
		public static int GetInt(string key) { return values.TryGetValue(key, out var value) ? value : 0; }

		public static void SetInt(string key, int value) { values[key] = value; }
	}

	/// <summary>Scenes are not part of the stand-in: loads and pages are only recorded for the host.</summary>
	public static class Application
	{
		public static int loadedLevel { get { return Engine.LoadedLevel; } }
		public static string loadedLevelName { get { return Engine.LoadedLevelName; } }

		public static void LoadLevel(int index) { Engine.LoadRequests.Add(index); }

		public static void LoadLevel(string name) { Engine.LoadRequests.Add(name); }

		public static void OpenURL(string url) { Engine.OpenedURLs.Add(url); }
	}

	public enum KeyCode { E, Q, UpArrow, DownArrow }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Keys and touches are those the host sets.</summary>
	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.KeysHeld.Contains(key); }

		public static bool GetKeyDown(KeyCode key) { return Engine.KeysDown.Contains(key); }

		public static int touchCount { get { return Engine.Touches.Length; } }

		public static Touch GetTouch(int index) { return Engine.Touches[index]; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
