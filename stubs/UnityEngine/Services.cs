// Stand-in for the rest of the Unity engine (UnityEngine) that the scripts call: the application and
// its scenes, saved prefs, resources, screen and device, logs, gizmos and GUI, Game Center (Social),
// rendering and audio components. Plain behaviour: what would be shown, played or sent is kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;

		// As in Unity, the scene changes at the end of the frame.
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		public static void OpenURL(string url) { Engine.Kept.Add("OpenURL " + url); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return prefs.ContainsKey(key) && prefs[key] is int ? (int)prefs[key] : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return prefs.ContainsKey(key) && prefs[key] is string ? (string)prefs[key] : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void Save() { }
	}

	// The assets that the host registered, else a text file under Resources/ beside the program.
	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (Engine.assets.ContainsKey(path))
				return type.IsInstanceOfType(Engine.assets[path]) ? Engine.assets[path] : null;
			return File.Exists(file) ? new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) } : null;
		}
	}

	public class TextAsset : Object
	{
		public string text;

		public override string ToString() { return text; }
	}

	public static class Screen
	{
		public static int width, height;
		public static bool showCursor;
	}

	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public static class SystemInfo
	{
		public static DeviceType deviceType;
	}

	public enum iPhoneGeneration { Unknown, iPhone3GS, iPhone4, iPhone4S, iPhone5, iPad2Gen, iPad3Gen }

	public static class iPhoneSettings
	{
		public static iPhoneGeneration generation;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Kept.Add("Log " + message); }
		public static void LogError(object message) { Engine.Kept.Add("LogError " + message); }
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random(1);

		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawWireCube(Vector3 center, Vector3 size) { Engine.Kept.Add("DrawWireCube " + center + " " + size); }
		public static void DrawWireSphere(Vector3 center, float radius) { Engine.Kept.Add("DrawWireSphere " + center + " " + radius); }
	}

	public static class GUI
	{
		public static void Box(Rect position, string text) { Engine.Kept.Add("Box " + text); }
	}

	// Game Center through the engine's social API: no service stands behind it, so nobody signs in.
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Engine.Kept.Add("ReportScore " + score + " " + board);
			callback(false);
		}

		public static void ShowLeaderboardUI() { Engine.Kept.Add("ShowLeaderboardUI"); }
	}

	public class LocalUser
	{
		public void Authenticate(Action<bool> callback)
		{
			Engine.Kept.Add("Authenticate");
			callback(false);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string property, float value) { floats[property] = value; }
		public float GetFloat(string property) { return floats.ContainsKey(property) ? floats[property] : 0; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume;
	}

	public class Camera : Behaviour
	{
		// The active camera tagged MainCamera.
		public static Camera main
		{
			get { return Engine.objects.Where(g => g.isActive && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public class ParticleEmitter : Component
	{
	}
}
