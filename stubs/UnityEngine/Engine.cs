// Stand-in for the Unity engine's player loop, scenes, time, preferences, input and logging
// (UnityEngine and UnityEngine.SceneManagement). Not Unity: it renders nothing and simulates no physics.
//
// The host (the example or a test) builds the objects that a scene would hold, sets their fields as
// the editor would, then calls Engine.RunFrames(count, seconds) to run that many frames of that length.
// Each frame: Awake for each component of an active object that has not had it, then Start for those
// that have not started, then FixedUpdate (not while Time.timeScale is 0), Update, the Invokes that are
// due, one step of each coroutine, LateUpdate; last, a scene load asked for in the frame takes effect.
// Engine.Scenes maps a scene name to the host's builder of that scene's objects. Engine.Reset() clears
// all objects, preferences and timers between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		class Timer
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public float repeat;
		}

		static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		internal static readonly List<string> sceneNames = new List<string>();
		internal static string pendingScene;

		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

		public static void RunFrames(int count, float seconds = 0.02f)
		{
			for (int i = 0; i < count; i++)
			{
				Frame(seconds);
			}
		}

		public static void Reset()
		{
			foreach (GameObject g in GameObject.all.ToList())
			{
				g.Destroy();
			}
			timers.Clear();
			routines.Clear();
			Scenes.Clear();
			pendingScene = null;
			Application.loadedLevelName = "";
			Application.openedURL = null;
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Time.time = 0;
			AudioListener.volume = 1;
			Input.Clear();
			Physics.underPointer = null;
		}

		static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour m in Behaviours(m => !m.awoken && m.gameObject.activeInHierarchy))
			{
				m.awoken = true;
				m.Call("Awake");
			}
			foreach (MonoBehaviour m in Behaviours(m => m.awoken && !m.started && m.enabled && m.gameObject.activeInHierarchy))
			{
				m.started = true;
				m.Call("Start");
			}
			if (Time.timeScale > 0)
			{
				Send("FixedUpdate");
			}
			Send("Update");
			RunTimers();
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> r in routines.ToList())
			{
				if (!r.Key || (r.Key.gameObject.activeInHierarchy && !r.Value.MoveNext()))
				{
					routines.Remove(r);
				}
			}
			Send("LateUpdate");
			Input.EndFrame();
			if (pendingScene != null)
			{
				LoadPending();
			}
		}

		static List<MonoBehaviour> Behaviours(Func<MonoBehaviour, bool> which)
		{
			return GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(which).ToList();
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour m in Behaviours(m => m.started && m.enabled && m.gameObject.activeInHierarchy))
			{
				m.Call(message);
			}
		}

		internal static void Schedule(MonoBehaviour target, string method, float delay, float repeat)
		{
			timers.Add(new Timer { target = target, method = method, due = Time.time + delay, repeat = repeat });
		}

		// Invokes run on scaled time, also for inactive objects, and end with their object.
		static void RunTimers()
		{
			Timer next;
			while ((next = timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).FirstOrDefault()) != null)
			{
				if (next.repeat < 0 || !next.target)
				{
					timers.Remove(next);
				}
				else
				{
					next.due += next.repeat;
				}
				if (next.target)
				{
					next.target.Call(next.method);
				}
			}
		}

		static void LoadPending()
		{
			string scene = pendingScene;
			pendingScene = null;
			foreach (GameObject g in GameObject.all.Where(g => g.transform.parent == null && !g.kept).ToList())
			{
				g.Destroy();
			}
			Application.loadedLevelName = scene;
			if (Scenes.TryGetValue(scene, out Action build))
			{
				build();
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get { return SceneIndex(loadedLevelName); } }
		public static string openedURL;

		public static void LoadLevel(string name)
		{
			SceneIndex(name);
			Engine.pendingScene = name;
		}

		public static void LoadLevel(int index) { LoadLevel(Engine.sceneNames[index]); }

		public static void OpenURL(string url) { openedURL = url; }

		// Scenes are numbered in the order they are first named.
		static int SceneIndex(string name)
		{
			if (!Engine.sceneNames.Contains(name))
			{
				Engine.sceneNames.Add(name);
			}
			return Engine.sceneNames.IndexOf(name);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public struct Touch
	{
		public Vector2 position;
	}

	// The host sets the pointer: its position, and whether button 0 went down, is held or went up in
	// the coming frame (down and up last one frame), and the touches.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseHeld, mouseUp;
		public static readonly List<Touch> touches = new List<Touch>();

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void EndFrame() { mouseDown = mouseUp = false; }

		internal static void Clear()
		{
			EndFrame();
			mouseHeld = false;
			mousePosition = Vector3.zero;
			touches.Clear();
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene(string name) { Application.LoadLevel(name); }
		public static Scene GetActiveScene() { return new Scene { name = Application.loadedLevelName }; }
	}
}
