// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): objects,
// components, messages, timers and scenes with only what the game's scripts call. There is no
// renderer, physics or audio; the host drives frames with Engine.Step and sends button presses and
// trigger contacts with SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || !a && !b;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Destroys at once, so the object tests false straight away. Unity instead delays
		/// destruction until the end of the current frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject g)
			{
				Engine.objects.Remove(g);
				g.components.ForEach(c => c.destroyed = true);
			}
			else if (o is Component c)
				c.gameObject.components.Remove(c);
			o.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kept = true;

		public static T FindObjectOfType<T>() => Engine.objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool CompareTag(string tag) => this.tag == tag;

		public T AddComponent<T>() where T : Component, new()
		{
			// Awake and OnEnable wait here for the next Engine.Step. Unity calls them during
			// AddComponent on an active object.
			var c = new T { gameObject = this, name = name };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Deactivating calls no OnDisable here, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			bool woken = value && !active;
			active = value;
			if (woken)
				Engine.Wake(components.OfType<MonoBehaviour>().ToList(), true);
		}

		public void SendMessage(string methodName, object value = null)
		{
			bool found = false;
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				found |= b.Call(methodName, value);
			if (!found)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.active && g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.active && g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public void Invoke(string methodName, float time) => Engine.Schedule(this, time, () => Call(methodName), methodName);

		public void CancelInvoke(string methodName) => Engine.Cancel(this, methodName);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.Schedule(this, time, () => { Call(methodName); InvokeRepeating(methodName, repeatRate, repeatRate); }, methodName);

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

		public static void print(object message) => Debug.Log(message);

		internal bool Call(string methodName, object value = null)
		{
			var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			return m != null;
		}
	}

	/// <summary>
	/// The engine's part, for the host: Step runs frames of 1/60 s. Components added in code wake
	/// at the next frame as if their scene had just loaded.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, double due, long frame, Action run, string name)> timers = new List<(MonoBehaviour, double, long, Action, string)>();
		static double now;
		static long frame;

		public static void Step(float seconds)
		{
			for (long n = (long)Math.Round(seconds * 60); n > 0; n--)
			{
				frame++;
				Wake(Live(b => !b.awake), false);
				foreach (var b in Live(b => b.enabled && !b.started && b.awake))
					if (b)
					{
						b.started = true;
						b.Call("Start");
					}
				Time.deltaTime = Time.timeScale / 60f;
				foreach (var b in Live(b => b.enabled && b.started))
					if (b)
						b.Call("Update");
				now += Time.deltaTime;
				foreach (var t in timers.Where(t => t.due <= now + 1e-6 && t.frame < frame).OrderBy(t => t.due).ToList())
				{
					timers.Remove(t);
					if (t.owner)
						t.run();
				}
			}
		}

		/// <summary>Destroys every object, kept ones too, and drops all timers, for a fresh start.</summary>
		public static void Reset()
		{
			objects.ToList().ForEach(Object.Destroy);
			timers.Clear();
			Time.timeScale = 1;
		}

		static List<MonoBehaviour> Live(Func<MonoBehaviour, bool> which) =>
			objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(which).ToList();

		internal static void Wake(List<MonoBehaviour> list, bool all)
		{
			var woken = list.Where(b => !b.awake).ToList();
			foreach (var b in woken)
			{
				b.awake = true;
				if (b)
					b.Call("Awake");
			}
			foreach (var b in all ? list : woken)
				if (b && b.enabled && b.gameObject.activeSelf)
					b.Call("OnEnable");
		}

		internal static void Schedule(MonoBehaviour owner, float delay, Action run, string name = null) => timers.Add((owner, now + delay, frame, run, name));

		internal static void Cancel(MonoBehaviour owner, string name) => timers.RemoveAll(t => ReferenceEquals(t.owner, owner) && t.name == name);

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			// The routine keeps running while its object is inactive and stops only when the owner
			// is destroyed. Unity stops coroutines when the object is deactivated.
			if (owner && routine.MoveNext())
				Schedule(owner, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => Resume(owner, routine));
		}

		internal static void Unload() => objects.Where(g => !g.kept).ToList().ForEach(Object.Destroy);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localEulerAngles;
		public Vector3 localPosition { get => position; set => position = value; }

		public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
		/// <summary>
		/// Adds to the angles with no wrap, so they can pass 360. Unity's localEulerAngles always
		/// reads back within 0 to 360.
		/// </summary>
		public void Rotate(float x, float y, float z) => localEulerAngles = new Vector3(localEulerAngles.x + x, localEulerAngles.y + y, localEulerAngles.z + z);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public class Rigidbody : Component { public bool isKinematic; }
	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }
	public class AudioClip : Object { }
	public class Animator : Behaviour { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public void Play() { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public class Animation : Behaviour
	{
		string playing;
		public void Play(string animation) => playing = animation;
		/// <summary>
		/// Reports true forever after Play. Unity's reports false once the animation ends.
		/// </summary>
		public bool IsPlaying(string name) => playing == name;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		/// <summary>
		/// Holds integers in memory only, so they are lost when the process ends. Unity keeps
		/// PlayerPrefs between runs.
		/// </summary>
		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static void DeleteAll() => ints.Clear();
	}

	public static class Screen { public static int sleepTimeout; }
	public static class SleepTimeout { public const int NeverSleep = -1; }
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static NetworkReachability internetReachability;
		public static string loadedLevelName => SceneManager.GetActiveScene().name;
		public static void LoadLevel(string name) => SceneManager.LoadScene(name);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine(message);
	}

	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; }
	public enum LoadSceneMode { Single }

	public static class SceneManager
	{
		static string active = "";
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() => new Scene { name = active };

		/// <summary>
		/// Loads the scene and raises sceneLoaded before returning. Unity's LoadScene completes in
		/// the next frame.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			Engine.Unload();
			active = sceneName;
			sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text; }
	public class Image : Behaviour { }
	public class Button : Behaviour { }
}
