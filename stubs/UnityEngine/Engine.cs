// Stand-in for the game engine's player loop and services (frames, Invoke, delayed Destroy, scene
// loading, Time, PlayerPrefs, Application, SceneManager, Debug, Input, Screen), with the host-side calls
// Engine.Scenes, Engine.Frame and Engine.Reset; not the engine.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Pending
		{
			public Component target;
			public GameObject gameObject;
			public string method;
			public double due;
		}

		// Scene name -> builder that creates the scene's objects and wires their fields.
		public static readonly Dictionary<string, System.Action> Scenes = new Dictionary<string, System.Action>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Pending> invokes = new List<Pending>();
		static readonly List<Pending> destroys = new List<Pending>();
		static readonly Dictionary<(System.Type, string, int), MethodInfo> methods = new Dictionary<(System.Type, string, int), MethodInfo>();
		internal static double now;

		public static void Frame(float seconds = 0.02f)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts())
				if (!script.awake && script.gameObject.activeInHierarchy)
				{
					script.awake = true;
					Call(script, "Awake");
				}
			foreach (MonoBehaviour script in Scripts())
				if (script.awake && !script.started && script.enabled && script.gameObject.activeInHierarchy)
				{
					script.started = true;
					Call(script, "Start");
				}
			// FixedUpdate runs once per Frame of any length, and not at all at timeScale 0; the
			// engine runs it once per 0.02 s of scaled time, so zero or more times a frame.
			if (Time.timeScale != 0)
			{
				Run("FixedUpdate");
				foreach (Rigidbody body in Active<Rigidbody>()) body.Step();
			}
			foreach (Pending call in Due(invokes))
				if (!call.target.gameObject.destroyed) Call(call.target, call.method);
			Run("Update");
			foreach (NavMeshAgent agent in Active<NavMeshAgent>()) agent.Step();
			Run("LateUpdate");
			// OnGUI runs once a frame here; the engine calls it once for each GUI event, such as
			// layout and repaint, so several times a frame.
			Run("OnGUI");
			foreach (Pending destroy in Due(destroys)) Remove(destroy.gameObject);
		}

		// Removes every object and pending call, clears PlayerPrefs and input, and sets time back.
		public static void Reset()
		{
			Clear();
			PlayerPrefs.DeleteAll();
			Input.Clear();
			now = 0;
			Time.timeScale = 1;
			Application.loadedLevelName = null;
		}

		internal static void LoadScene(string sceneName)
		{
			// The scene is swapped inside this call, and a name missing from Scenes still empties
			// it; the engine finishes loading on the next frame and refuses a scene not in the
			// build.
			Clear();
			Application.loadedLevelName = sceneName;
			if (Scenes.TryGetValue(sceneName, out System.Action build)) build();
		}

		static void Clear()
		{
			// Objects are only flagged as destroyed; no OnDisable or OnDestroy runs, unlike in the
			// engine.
			foreach (GameObject gameObject in objects) gameObject.destroyed = true;
			objects.Clear();
			invokes.Clear();
			destroys.Clear();
		}

		internal static void Invoke(Component target, string method, float delay)
		{
			invokes.Add(new Pending { target = target, method = method, due = now + delay });
		}

		internal static void Destroy(GameObject gameObject, float delay)
		{
			destroys.Add(new Pending { gameObject = gameObject, due = now + delay });
		}

		static List<Pending> Due(List<Pending> pending)
		{
			List<Pending> due = pending.Where(p => p.due <= now + 1e-4).OrderBy(p => p.due).ToList();
			pending.RemoveAll(due.Contains);
			return due;
		}

		static void Remove(GameObject gameObject)
		{
			if (gameObject.destroyed) return;
			foreach (Transform child in gameObject.transform.children.ToArray()) Remove(child.gameObject);
			gameObject.transform.parent = null;
			gameObject.destroyed = true;
			objects.Remove(gameObject);
		}

		static MonoBehaviour[] Scripts()
		{
			return objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}

		static T[] Active<T>() where T : Component
		{
			return objects.ToArray().SelectMany(o => o.components.OfType<T>()).Where(c => !(c is Behaviour b && !b.enabled) && c.gameObject.activeInHierarchy).ToArray();
		}

		static void Run(string method)
		{
			foreach (MonoBehaviour script in Scripts())
				if (script.started && script.enabled && script.gameObject.activeInHierarchy) Call(script, method);
		}

		static MethodInfo Method(System.Type type, string name, int parameterCount)
		{
			if (!methods.TryGetValue((type, name, parameterCount), out MethodInfo found))
			{
				for (System.Type t = type; t != null && found == null; t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameterCount);
				methods[(type, name, parameterCount)] = found;
			}
			return found;
		}

		// Runs a script's method, if it has one; what it throws is logged and the frame goes on.
		internal static bool Call(Component target, string method, params object[] args)
		{
			MethodInfo found = Method(target.GetType(), method, args.Length);
			try
			{
				if (found != null) found.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return found != null;
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float timeScale { get; set; } = 1;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) { Engine.LoadScene(name); }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
		public static void LogError(object message) { System.Console.Error.WriteLine(message); }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
		public static bool lockCursor { get; set; }
	}

	// Input as the host sets it: axes, buttons, mouse buttons and the mouse position (pixels, y up).
	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<string> buttons = new HashSet<string>();
		static readonly HashSet<int> mouseButtons = new HashSet<int>();

		public static Vector3 mousePosition { get; set; }

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0f; }
		public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
		public static bool GetMouseButton(int button) { return mouseButtons.Contains(button); }

		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		public static void SetButton(string buttonName, bool down) { if (down) buttons.Add(buttonName); else buttons.Remove(buttonName); }
		public static void SetMouseButton(int button, bool down) { if (down) mouseButtons.Add(button); else mouseButtons.Remove(button); }

		internal static void Clear()
		{
			axes.Clear();
			buttons.Clear();
			mouseButtons.Clear();
			mousePosition = new Vector3(0, 0, 0);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
	}
}
