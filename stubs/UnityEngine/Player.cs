// Stand-in for the Unity engine (UnityEngine): time, input, saved preferences, the application and its scenes, screen, log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;
		static System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew ();
		static float frameDelta;
		public static float time { get; private set; }
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime { get { return Engine.InFixedStep ? fixedDeltaTime : frameDelta * scale; } }
		public static float timeScale { get { return scale; } set { scale = Math.Max (0, value); } }
		public static float realtimeSinceStartup { get; private set; }
		internal static void BeginFrame (float dt)
		{
			frameDelta = dt;
			time += dt * scale;
			realtimeSinceStartup += dt;
		}
		internal static void Reset ()
		{
			scale = 1f;
			time = realtimeSinceStartup = frameDelta = 0;
			fixedDeltaTime = 0.02f;
		}
	}

	public enum KeyCode
	{
		None, A, D, S, U, W, Space, Escape, Home, F8, UpArrow, DownArrow, LeftArrow, RightArrow,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, Mouse0, Mouse1
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode> (), down = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return up.Contains (key); }
		public static bool GetKeyUp (string name) { return GetKeyUp (Named (name)); }
		public static bool GetKey (string name) { return GetKey (Named (name)); }
		public static bool GetKeyDown (string name) { return GetKeyDown (Named (name)); }
		static KeyCode Named (string name)
		{
			KeyCode k;
			// Only enum names are understood, matched without regard to case or spaces. Unity's
			// key names such as "up" or "left ctrl" give KeyCode.None here, and so does any
			// unknown name, where Unity throws.
			return Enum.TryParse (name.Replace (" ", ""), true, out k) ? k : KeyCode.None;
		}
		public static bool GetMouseButtonDown (int button) { return GetKeyDown (KeyCode.Mouse0 + button); }
		/// <summary>
		/// An axis the host never set reads 0. Unity throws for an axis that is not set up, and its
		/// "Horizontal" and "Vertical" axes follow the keys by themselves, which this stub never
		/// does.
		/// </summary>
		public static float GetAxis (string name) { float v; return axes.TryGetValue (name, out v) ? v : 0; }

		/// <summary>Not Unity API: the host presses or releases a key (or mouse button) for the frames that follow.</summary>
		public static void SetKey (KeyCode key, bool pressed)
		{
			if (pressed && held.Add (key)) down.Add (key);
			if (!pressed && held.Remove (key)) up.Add (key);
		}
		/// <summary>Not Unity API: the host sets an axis (such as "Mouse ScrollWheel") until it sets it again.</summary>
		public static void SetAxis (string name, float value) { axes [name] = value; }
		internal static void EndFrame () { down.Clear (); up.Clear (); }
		internal static void Reset ()
		{
			held.Clear (); down.Clear (); up.Clear (); axes.Clear ();
			acceleration = mousePosition = Vector3.zero;
		}
	}

	/// <summary>Kept in a file under Application.persistentDataPath, written on each change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;
		static string loadedFrom;
		static string FilePath { get { return Path.Combine (Application.persistentDataPath, "PlayerPrefs.json"); } }
		static Dictionary<string, JsonElement> Values {
			get {
				if (values == null || loadedFrom != FilePath) {
					loadedFrom = FilePath;
					values = File.Exists (FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (File.ReadAllText (FilePath))
						: new Dictionary<string, JsonElement> ();
				}
				return values;
			}
		}
		static void Set (string key, object value)
		{
			Values [key] = JsonSerializer.SerializeToElement (value);
			// Each set writes the whole file at once, where Unity keeps changes in memory until
			// Save or quit.
			Save ();
		}
		public static void Save ()
		{
			Directory.CreateDirectory (Application.persistentDataPath);
			File.WriteAllText (FilePath, JsonSerializer.Serialize (Values));
		}
		public static bool HasKey (string key) { return Values.ContainsKey (key); }
		public static void SetInt (string key, int value) { Set (key, value); }
		public static void SetFloat (string key, float value) { Set (key, value); }
		public static void SetString (string key, string value) { Set (key, value); }
		public static int GetInt (string key, int defaultValue = 0)
		{
			JsonElement e;
			return Values.TryGetValue (key, out e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32 (out int v) ? v : defaultValue;
		}
		public static float GetFloat (string key, float defaultValue = 0)
		{
			JsonElement e;
			return Values.TryGetValue (key, out e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle () : defaultValue;
		}
		public static string GetString (string key, string defaultValue = "")
		{
			JsonElement e;
			return Values.TryGetValue (key, out e) && e.ValueKind == JsonValueKind.String ? e.GetString () : defaultValue;
		}
		public static void DeleteAll () { Values.Clear (); Save (); }
	}

	public enum RuntimePlatform { WindowsPlayer, LinuxPlayer, OSXPlayer, Android, IPhonePlayer }

	public static class Application
	{
		static List<string> scenes;
		static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		/// <summary>The setting GAME_DATA_PATH names the folder; by default a folder under the user's local data.</summary>
		public static string persistentDataPath {
			get {
				string p = Environment.GetEnvironmentVariable ("GAME_DATA_PATH");
				return string.IsNullOrEmpty (p) ? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "CarCombat") : p;
			}
		}
		/// <summary>
		/// Always reports LinuxPlayer and never the editor, whatever machine runs it.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static bool isEditor { get { return false; } }
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; } = "";
		/// <summary>The build's scene list: one scene name a line, in build order (Scenes.txt beside the game).</summary>
		public static IList<string> Scenes {
			get {
				if (scenes == null)
					scenes = File.ReadAllLines (Path.Combine (AppContext.BaseDirectory, "Scenes.txt"))
						.Select (l => l.Trim ()).Where (l => l.Length > 0).ToList ();
				return scenes;
			}
		}
		/// <summary>Not Unity API: URLs the game asked to open.</summary>
		public static readonly List<string> OpenedUrls = new List<string> ();

		static int IndexOf (string name)
		{
			int i = Scenes.IndexOf (name);
			if (i < 0) Debug.LogError ("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
			return i;
		}
		public static void LoadLevel (int index) { if (index >= 0 && index < Scenes.Count) Load (index); }
		public static void LoadLevel (string name) { LoadLevel (IndexOf (name)); }
		public static AsyncOperation LoadLevelAsync (int index)
		{
			AsyncOperation op = new AsyncOperation { level = index };
			if (index >= 0 && index < Scenes.Count) loads.Add (op);
			return op;
		}
		public static AsyncOperation LoadLevelAsync (string name) { return LoadLevelAsync (IndexOf (name)); }
		public static float GetStreamProgressForLevel (string name) { return 1f; }
		public static float GetStreamProgressForLevel (int index) { return 1f; }
		public static void OpenURL (string url) { OpenedUrls.Add (url); Debug.Log ("OpenURL " + url); }

		/// <summary>Unloads the scene's objects, except those kept by DontDestroyOnLoad, and makes the level current.</summary>
		static void Load (int index)
		{
			Engine.UnloadScene ();
			loadedLevel = index;
			loadedLevelName = Scenes [index];
			Debug.Log ("Loaded level " + index + " \"" + loadedLevelName + "\"");
			if (LevelLoaded != null) LevelLoaded (loadedLevelName);
		}
		/// <summary>Not Unity API: lets a host build a scene's objects once its level is loaded.</summary>
		public static event Action<string> LevelLoaded;
		internal static void ProcessLoads ()
		{
			foreach (AsyncOperation op in loads.ToList ()) {
				op.progress = Math.Min (0.9f, op.progress + 0.3f);
				if (op.progress < 0.9f || !op.allowSceneActivation) continue;
				loads.Clear ();
				op.progress = 1f;
				op.isDone = true;
				Load (op.level);
				return;
			}
		}
		internal static void Reset ()
		{
			loads.Clear ();
			OpenedUrls.Clear ();
			loadedLevel = 0;
			loadedLevelName = "";
			LevelLoaded = null;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		internal int level;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation = true;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Debug
	{
		/// <summary>Not Unity API: the last thousand messages logged, for a host to read.</summary>
		public static readonly List<string> Messages = new List<string> ();
		public static void Log (object message) { Write ("", message); }
		public static void LogError (object message) { Write ("Error: ", message); }
		static void Write (string kind, object message)
		{
			string text = kind + message;
			Messages.Add (text);
			if (Messages.Count > 1000) Messages.RemoveRange (0, 500);
			if (Environment.GetEnvironmentVariable ("GAME_LOG") == "1") Console.WriteLine (text);
		}
	}
}
