// Stand-in for the Unity engine: the frame loop that the engine runs and the host example drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 60f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<(Texture texture, Rect rect, Matrix4x4 matrix)> draws = new List<(Texture, Rect, Matrix4x4)>();
		public static bool pointerHeld;
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static string levelToLoad;
		static bool inFrame;

		// One frame: pending Awakes, Starts, FixedUpdate, what the host does during the frame, Update,
		// the due Invokes, OnGUI; then a requested scene load and the end of this frame's input.
		public static void Frame(Action during = null)
		{
			inFrame = true;
			AwakeIfInFrame();
			for (bool more = true; more;)
			{
				more = false;
				foreach (MonoBehaviour b in Running().Where(b => !b.started))
				{
					b.started = more = true;
					Send(b, "Start");
				}
			}
			if (Time.timeScale != 0) Broadcast("FixedUpdate");
			try
			{
				during?.Invoke();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
			Broadcast("Update");
			foreach (var call in invokes.Where(c => c.time <= Time.time + 0.0001f).ToList())
			{
				invokes.Remove(call);
				if (call.target) Send(call.target, call.method);
			}
			draws.Clear();
			foreach (MonoBehaviour b in Running().Where(b => b.started))
			{
				GUI.matrix = Matrix4x4.identity;
				Send(b, "OnGUI");
			}
			inFrame = false;
			Time.time += Time.deltaTime;
			if (levelToLoad != null) Load();
			Input.touches = new Touch[0];
			Input.keysDown.Clear();
		}

		static void Load()
		{
			string level = levelToLoad;
			levelToLoad = null;
			foreach (GameObject go in objects.ToList())
				if (go && go.transform.parent == null && !go.kept) Object.Destroy(go);
			Application.loadedLevel = int.TryParse(level, out int index) ? index : -1;
			Application.loadedLevelName = level;
			Console.WriteLine("Loaded scene " + level);
		}

		// Components laid out between frames awake at the next frame; during a frame, at once.
		internal static void AwakeIfInFrame()
		{
			if (!inFrame) return;
			foreach (GameObject go in objects.ToList())
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
					if (b && !b.awoken && go.activeInHierarchy)
					{
						b.awoken = true;
						Send(b, "Awake");
					}
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			foreach (GameObject go in objects.ToList())
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
					if (b && b.awoken && b.enabled && go.activeInHierarchy) yield return b;
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in Running().Where(b => b.started)) Send(b, message);
		}

		internal static void Send(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) Call(m, b, m.GetParameters().Length == 0 ? null : args);
		}

		// Calls a script's method; an exception is printed, as Unity's console would, and the frame goes on.
		public static void Call(MethodInfo m, object target, object[] args)
		{
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + m.DeclaringType.Name + "." + m.Name + ")");
			}
		}

		// Lets a test start from an empty scene at time 0.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) Object.Destroy(go);
			invokes.Clear();
			draws.Clear();
			levelToLoad = null;
			pointerHeld = false;
			Time.time = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "0";
			Application.hasQuit = false;
			Application.systemLanguage = SystemLanguage.English;
			Screen.width = 1280;
			Screen.height = 720;
			AudioListener.volume = 1;
		}
	}
}
