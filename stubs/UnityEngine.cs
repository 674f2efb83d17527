// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.Advertisements): only the
// members the game's scripts call, plain state that a host can read, and Engine, which plays the
// host: it runs frames, loads scenes through the host's builders and keeps one static world.
// Nothing is drawn, played or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Destroys obj after t seconds of scaled time, at the end of a frame.</summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			// Only GameObjects are removed when due; destroying a component here has no effect,
			// unlike Unity, which removes that component.
			Engine.destroys.Add((obj, Engine.time + t));
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's behaviours,
		/// which does not happen here.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

		/// <summary>Calls the method of that name, private ones too, on each behaviour of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				received |= Engine.Call(behaviour, methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine up to its first yield now; the frames go on with the rest.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Advance(new Engine.Routine { owner = this, body = routine });
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// A plain field: moving a parent leaves its children where they are, unlike Unity, where
		/// position is in world space and follows the parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		public Transform GetChild(int index) => children[index];

		/// <summary>Turns by Euler angles in degrees about the object's own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta)
				return target;
			float part = maxDistanceDelta / distance;
			return new Vector3(current.x + dx * part, current.y + dy * part, current.z + dz * part);
		}

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		/// <summary>Turns z degrees about Z, then x about X, then y about Y.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
		}

		static Quaternion Axis(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float sin = (float)Math.Sin(half);
			return new Quaternion(ax * sin, ay * sin, az * sin, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2}, {w:F2})";
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white => new Color(1, 1, 1, 1);
		public static Color black => new Color(0, 0, 0, 1);

		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public class Material : Object { }

	public class AudioClip : Object { }

	public class Renderer : Component
	{
		/// <summary>
		/// A plain field, so reading it gives back the very Material that was set, unlike Unity,
		/// whose getter hands out an instanced copy.
		/// </summary>
		public Material material;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		/// <summary>
		/// isPlaying stays true until set by hand, unlike Unity, where it turns false when a clip
		/// that does not loop ends; PlayOneShot only records the clip.
		/// </summary>
		public void Play() { isPlaying = true; }

		public void PlayOneShot(AudioClip clip, float volumeScale) { oneShots.Add(clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		public string clipPlaying;

		public void Play() { isPlaying = true; }

		public void Play(string animation) { isPlaying = true; clipPlaying = animation; }
	}

	public enum ForceMode { Acceleration }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 force;
		public ForceMode forceMode;

		/// <summary>
		/// Only sums into force and keeps the last mode; nothing moves, unlike Unity, where the
		/// force changes the body's velocity in the physics step.
		/// </summary>
		public void AddForce(float x, float y, float z, ForceMode mode)
		{
			force = new Vector3(force.x + x, force.y + y, force.z + z);
			forceMode = mode;
		}
	}

	public class Collider : Component { }

	/// <summary>What a collision message carries: the other object.</summary>
	public class Collision
	{
		public GameObject gameObject { get; }

		public Collision(GameObject other) { gameObject = other; }
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
		public static Material skybox;
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForSecondsRealtime
	{
		internal readonly float seconds;

		public WaitForSecondsRealtime(float time) { seconds = time; }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>A float from min to max, both included.</summary>
		public static float Range(float min, float max) => min + (max - min) * (float)(source.Next(int.MaxValue) / (double)(int.MaxValue - 1));

		/// <summary>An int from min up to max, max excluded.</summary>
		public static int Range(int min, int max) => source.Next(min, max);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory and cleared by Engine.Reset, unlike Unity, which keeps the values from
		/// one run to the next.
		/// </summary>
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static readonly List<string> urlsOpened = new List<string>();
		public static bool quitAsked;

		public static void LoadLevel(int index) { Engine.pending = index; }

		public static void LoadLevel(string name) { Engine.pending = name; }

		/// <summary>
		/// OpenURL only records the address and Quit only sets a flag, unlike a Unity build, which
		/// opens the address or closes.
		/// </summary>
		public static void OpenURL(string url) { urlsOpened.Add(url); }

		public static void Quit() { quitAsked = true; }
	}

	/// <summary>
	/// The host: the build's scene order, a builder per scene name, and the frame loop. A frame runs
	/// Start on behaviours that have not started, then Update, then the coroutines whose wait is
	/// over, then the destroys that are due, then a pending scene load.
	/// </summary>
	public static class Engine
	{
		internal sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public bool realtime;
			public int frame;
		}

		public static string[] scenes = new string[0];
		public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object target, double at)> destroys = new List<(Object, double)>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static object pending;
		internal static double time, realtime;
		static int frameCount;

		/// <summary>Empties the world: no objects, scenes or builders, time at 0 and scale 1, fresh prefs and ads.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroys.Clear();
			routines.Clear();
			builders.Clear();
			scenes = new string[0];
			pending = null;
			time = realtime = 0;
			frameCount = 0;
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			RenderSettings.ambientLight = default;
			RenderSettings.skybox = null;
			PlayerPrefs.ints.Clear();
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			Application.urlsOpened.Clear();
			Application.quitAsked = false;
			Advertisements.Advertisement.ready = false;
			Advertisements.Advertisement.shown = 0;
			admob.Admob.instance = new admob.Admob();
			Heyzap.HZInterstitialAd.available = false;
			Heyzap.HZInterstitialAd.shown = 0;
			AppLovin.shown = 0;
		}

		public static void Frame(float deltaTime = 0.02f)
		{
			frameCount++;
			realtime += deltaTime;
			time += deltaTime * Time.timeScale;
			Time.deltaTime = deltaTime * Time.timeScale;
			foreach (MonoBehaviour behaviour in Behaviours())
				if (!behaviour.started && Live(behaviour)) {
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.started && Live(behaviour))
					Call(behaviour, "Update", null);
			foreach (Routine routine in routines.ToList())
				if (!routine.owner.gameObject.activeInHierarchy)
					routines.Remove(routine);
				else if (routine.frame < frameCount && (routine.realtime ? realtime : time) >= routine.until - 1e-6)
					Advance(routine);
			foreach (var due in destroys.Where(d => d.at <= time + 1e-6).ToList()) {
				destroys.Remove(due);
				if (due.target is GameObject gameObject)
					Remove(gameObject);
			}
			if (pending != null)
				Load();
		}

		/// <summary>Runs frames for that many seconds of real time.</summary>
		public static void Run(float seconds, float deltaTime = 0.02f)
		{
			for (int frames = (int)Math.Round(seconds / deltaTime); frames > 0; frames--)
				Frame(deltaTime);
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static bool Live(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

		static void Remove(GameObject gameObject)
		{
			gameObject.destroyed = true;
			objects.Remove(gameObject);
			foreach (GameObject other in objects.Where(o => o.transform.parent == gameObject.transform).ToList())
				Remove(other);
		}

		static void Load()
		{
			int index = pending is int number ? number : Array.IndexOf(scenes, pending);
			string name = pending as string ?? scenes[index];
			pending = null;
			foreach (GameObject gameObject in objects)
				gameObject.destroyed = true;
			objects.Clear();
			routines.Clear();
			destroys.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = name;
			if (builders.TryGetValue(name, out Action build))
				build();
		}

		internal static void Advance(Routine routine)
		{
			if (!routine.body.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			routine.frame = frameCount;
			routine.realtime = routine.body.Current is WaitForSecondsRealtime;
			double now = routine.realtime ? realtime : time;
			routine.until = now + (routine.body.Current switch {
				WaitForSeconds wait => wait.seconds,
				WaitForSecondsRealtime wait => wait.seconds,
				_ => 0
			});
			if (!routines.Contains(routine))
				routines.Add(routine);
		}

		internal static bool Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			return true;
		}
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>Unity Ads: no ad is ready unless a test sets ready; Show counts what was asked.</summary>
	public static class Advertisement
	{
		public static bool ready;
		public static int shown;

		public static bool IsReady() => ready;

		public static void Show() { shown++; }
	}
}
