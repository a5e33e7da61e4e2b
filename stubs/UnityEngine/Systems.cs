// Stand-in for the Unity engine: application, saved prefs, input, screen, time, GUI and settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "0";
		public static bool hasQuit;

		// The load takes effect at the end of the frame.
		public static void LoadLevel(int index) { LoadLevel(index.ToString()); }
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }

		public static void Quit()
		{
			// Only prints and sets hasQuit, and frames go on; in Unity, Quit ends the running
			// player.
			Console.WriteLine("Application.Quit");
			hasQuit = true;
		}
	}

	// Kept in PlayerPrefs.txt in the working folder, one "key=value" a line, so progress stays between runs.
	public static class PlayerPrefs
	{
		public const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs == null)
					prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				return prefs;
			}
		}

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static int GetInt(string key) { return Prefs.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0; }
		public static string GetString(string key) { return Prefs.TryGetValue(key, out string v) ? v : ""; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
			// Each set rewrites the whole file at once; Unity keeps changes in memory until
			// PlayerPrefs.Save or the application quits.
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
			File.Delete(file);
		}
	}

	public enum KeyCode { None = 0, Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host gives the keys and touches of the next frame; they end with it.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly List<KeyCode> keysDown = new List<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get; internal set; }
		/// <summary>
		/// A fixed 1/60 s scaled by timeScale, so 0 while paused; Unity measures the real time of
		/// each frame.
		/// </summary>
		public static float deltaTime { get { return Engine.frameTime * timeScale; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum AnisotropicFiltering { Disable, Enable }
	public enum SystemLanguage { English, Turkish, Russian, Portuguese, German, French, Spanish, Italian, Unknown }
	public enum TextAnchor { UpperCenter }

	public static class QualitySettings
	{
		public static int antiAliasing, masterTextureLimit;
		public static AnisotropicFiltering anisotropicFiltering;
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static void DrawTexture(Rect position, Texture image) { Engine.draws.Add((image, position, matrix)); }
		// True in every frame that the host holds the pointer inside the rect.
		public static bool RepeatButton(Rect position, string text) { return Engine.pointerHeld && position.Contains(Event.current.mousePosition); }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			float c = (float)Math.Cos(angle * Math.PI / 180), s = (float)Math.Sin(angle * Math.PI / 180);
			Matrix4x4 rotation = new Matrix4x4 { m00 = c, m01 = -s, m10 = s, m11 = c, m03 = pivotPoint.x - c * pivotPoint.x + s * pivotPoint.y, m13 = pivotPoint.y - s * pivotPoint.x - c * pivotPoint.y };
			GUI.matrix = rotation * GUI.matrix;
		}
	}

	public class Event
	{
		public static Event current = new Event();
		public Vector2 mousePosition;
	}
}
