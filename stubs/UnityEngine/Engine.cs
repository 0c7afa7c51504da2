// Stand-in for the engine: the host's side of it. The host builds scene objects, sets their fields as the
// Inspector would, sends the contact messages (GameObject.SendMessage) and steps frames here.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public struct Label
		{
			public Rect position;
			public string text;
			public GUIStyle style;

			public Label(Rect position, string text, GUIStyle style) { this.position = position; this.text = text; this.style = style; }
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<GameObject, double> doomed = new Dictionary<GameObject, double>();
		internal static int frame;

		public static int ScreenWidth = 800, ScreenHeight = 480;
		/// <summary>The index and name of the level the scene stands for.</summary>
		public static int LoadedLevel;
		public static string LoadedLevelName = "";
		/// <summary>Each Application.LoadLevel call's argument: a build index or a level name.</summary>
		public static readonly List<object> LoadRequests = new List<object>();
		public static readonly List<string> OpenedURLs = new List<string>();
		public static readonly HashSet<KeyCode> KeysHeld = new HashSet<KeyCode>();
		/// <summary>Keys pressed, touches and the click: each lasts one step.</summary>
		public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
		public static Touch[] Touches = new Touch[0];
		public static Vector2? Click, Pointer;
		/// <summary>The labels drawn in the last step's OnGUI.</summary>
		public static readonly List<Label> Labels = new List<Label>();

		public static IReadOnlyList<GameObject> Scene { get { return scene; } }

		/// <summary>Starts an empty scene at time 0 with nothing saved, pressed or recorded.</summary>
		public static void Reset()
		{
			scene.Clear();
			routines.Clear();
			doomed.Clear();
			frame = 0;
			Time.now = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			QualitySettings.vSyncCount = 1;
			PlayerPrefs.values.Clear();
			ScreenWidth = 800;
			ScreenHeight = 480;
			LoadedLevel = 0;
			LoadedLevelName = "";
			LoadRequests.Clear();
			OpenedURLs.Clear();
			KeysHeld.Clear();
			KeysDown.Clear();
			Touches = new Touch[0];
			Click = Pointer = null;
			Labels.Clear();
			GUI.skin = null;
			GUI.tooltip = "";
		}

		/// <summary>
		/// Runs frames of the given length. Each advances scaled time, wakes and starts new behaviours,
		/// runs Update, FixedUpdate and OnGUI of the enabled ones, then the due coroutines and Destroys.
		/// </summary>
		public static void Step(float frameLength, int frames = 1)
		{
			for (int i = 0; i < frames; i++)
			{
				frame++;
				Time.deltaTime = frameLength * Time.timeScale;
				Time.now += Time.deltaTime;
				Labels.Clear();
				GUI.tooltip = "";
				var behaviours = new List<MonoBehaviour>();
				foreach (var gameObject in scene.ToArray())
					if (gameObject.activeSelf)
						foreach (var component in gameObject.components)
							if (component is MonoBehaviour behaviour) behaviours.Add(behaviour);
				foreach (var behaviour in behaviours)
					if (!behaviour.awoken) { behaviour.awoken = true; behaviour.Call("Awake"); }
				foreach (var behaviour in behaviours)
					if (behaviour.enabled && !behaviour.started) { behaviour.started = true; behaviour.Call("Start"); }
				foreach (var message in new[] { "Update", "FixedUpdate", "OnGUI" })
					foreach (var behaviour in behaviours)
						if (behaviour.enabled) behaviour.Call(message);
				foreach (var routine in routines.ToArray())
					if (routines.Contains(routine) && frame >= routine.resumeFrame && Due(routine.resumeAt))
						routine.Advance();
				foreach (var pair in new List<KeyValuePair<GameObject, double>>(doomed))
					if (Due(pair.Value)) Remove(pair.Key);
				KeysDown.Clear();
				Touches = new Touch[0];
				Click = null;
			}
		}

		/// <summary>Whether the time has come, allowing for float seconds such as 0.1f being a hair long.</summary>
		static bool Due(double at) { return Time.now >= at - 1e-6; }

		internal static void Destroy(GameObject gameObject, double at)
		{
			if (!doomed.TryGetValue(gameObject, out var earlier) || at < earlier) doomed[gameObject] = at;
		}

		static void Remove(GameObject gameObject)
		{
			doomed.Remove(gameObject);
			scene.Remove(gameObject);
			routines.RemoveAll(routine => routine.owner.gameObject == gameObject);
		}
	}
}
