// Stand-in for the game engine (UnityEngine): the objects, components and their life cycle, the
// player loop the console host drives, PlayerPrefs kept in a file, Resources, input, time, audio
// printed to the console. Only the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a)) return IsNull(b);
			return !IsNull(b) && ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject prefab = original as GameObject;
			// A non-GameObject original comes back itself in this stub, unlike Unity, which
			// returns a new copy.
			if (prefab == null) return original;
			GameObject copy = prefab.builder != null ? prefab.builder() : new GameObject(prefab.name);
			copy.name = prefab.name + "(Clone)";
			copy.transform.position = prefab.transform.position;
			// Here the copy is rebuilt by the prefab's builder, or left empty, and always set
			// active, whereas Unity clones the original with its components, values and active
			// state.
			copy.SetActive(true);
			return copy as T;
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = Instantiate(original);
			if (copy is GameObject go)
			{
				go.transform.position = position;
				go.transform.rotation = rotation;
			}
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Engine.destroyQueue.Add(new KeyValuePair<Object, float>(obj, t));
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.components.FirstOrDefault(c => type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy);
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal Func<GameObject> builder;
		bool active = true;
		bool enabledInHierarchy;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform in this stub, whereas Unity gives a new GameObject
			// a plain Transform.
			transform = new RectTransform();
			transform.gameObject = this;
			Engine.objects.Add(this);
			Engine.Refresh(this);
		}
		internal GameObject(string name, Func<GameObject> builder)
		{
			this.name = name;
			this.builder = builder;
			active = false;
			transform = new RectTransform();
			transform.gameObject = this;
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get
			{
				if (!active || destroyed || builder != null) return false;
				Transform p = transform.parent;
				return p == null || p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Engine.Refresh(this);
		}

		internal void RefreshSelf()
		{
			bool now = activeInHierarchy;
			foreach (Component c in components.ToArray())
			{
				if (now && !c.awoken)
				{
					c.awoken = true;
					Engine.Call(c, "Awake");
				}
			}
			if (now == enabledInHierarchy) return;
			enabledInHierarchy = now;
			foreach (Component c in components.ToArray())
			{
				if (now) Engine.Call(c, "OnEnable");
				else
				{
					Engine.Call(c, "OnDisable");
					if (c is MonoBehaviour mb) mb.coroutines.Clear();
				}
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.components.Add(c);
			if (enabledInHierarchy)
			{
				c.awoken = true;
				Engine.Call(c, "Awake");
				Engine.Call(c, "OnEnable");
			}
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			if (transform is T t) return t;
			foreach (Component c in components) if (c is T found) return found;
			return null;
		}

		public void SendMessage(string methodName, object value)
		{
			// A component without the method is skipped silently here, where Unity by default logs
			// an error when no component receives the message.
			foreach (Component c in components.ToArray()) Engine.Call(c, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal bool awoken;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field here, so changing it calls no OnEnable or OnDisable, unlike
		/// Unity's property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();
		internal List<KeyValuePair<IEnumerator, float>> coroutines = new List<KeyValuePair<IEnumerator, float>>();

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new KeyValuePair<string, float>(methodName, time));
		}
		public void CancelInvoke(string methodName)
		{
			invokes.RemoveAll(i => i.Key == methodName);
		}
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// The routine first runs at the end of the next frame here, while Unity runs it at
			// once up to its first yield.
			coroutines.Add(new KeyValuePair<IEnumerator, float>(routine, 0f));
			return new Coroutine();
		}
	}

	public class Coroutine { }
	public class YieldInstruction { }
	public class WaitForEndOfFrame : YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Transform parent { get { return parentTransform; } }
		public Vector3 position
		{
			// World position is only the sum of local positions here, while Unity also applies
			// each parent's rotation and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 world = position;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
			if (worldPositionStays) position = world;
			Engine.Refresh(gameObject);
		}

		public void Rotate(float x, float y, float z)
		{
			// Angles are added one by one here, while Unity composes the new rotation with the old
			// one.
			rotation = Quaternion.Euler(rotation.x + x, rotation.y + y, rotation.z + z);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	// Rotations are kept as Euler angles: the console draws nothing.
	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { x = x, y = y, z = z, w = 1 }; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Mathf
	{
		public static float Floor(float f) { return (float)Math.Floor(f); }
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log: " + message); }
		public static void LogError(object message) { Console.WriteLine("error: " + message); }
	}

	public static class Input
	{
		internal static bool down;
		internal static bool held;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && down; }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed height here, where Unity reports the real screen's height.
		/// </summary>
		public static int height { get { return 1920; } }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// One fixed camera on no object here, while Unity returns the enabled camera tagged
		/// MainCamera, or null.
		/// </summary>
		public static Camera main { get; } = new Camera();
		/// <summary>
		/// Returns the point unchanged, where Unity maps it through the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public class Collider2D : Behaviour { }

	public static class Physics2D
	{
		// The console has no colliders.
		public static Collider2D OverlapPoint(Vector2 point) { return null; }
	}

	public enum RuntimePlatform { OSXPlayer, WindowsEditor, IPhonePlayer, Android }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		public static bool isShowingSplashScreen { get { return false; } }
		/// <summary>
		/// Always a local network here, where Unity reports the device's actual connection.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("GAME_DATA") ?? Path.Combine(Directory.GetCurrentDirectory(), "data");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		// A blank 1x1 PNG: the console draws no screen.
		static readonly byte[] blankPng = Convert.FromBase64String(
			"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), blankPng);
		}
		/// <summary>
		/// Only prints the link, where Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open: " + url); }
	}

	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}
		static Store store;

		public static string FilePath
		{
			get { return Environment.GetEnvironmentVariable("GAME_PREFS") ?? Path.Combine(Directory.GetCurrentDirectory(), "playerprefs.json"); }
		}
		static Store Data
		{
			get
			{
				if (store == null)
				{
					store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
				}
				return store;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) { return Data.ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return Data.floats.TryGetValue(key, out float v) ? v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return Data.strings.TryGetValue(key, out string v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { DeleteKey(key); Data.ints[key] = value; }
		public static void SetFloat(string key, float value) { DeleteKey(key); Data.floats[key] = value; }
		public static void SetString(string key, string value) { DeleteKey(key); Data.strings[key] = value; }
		public static void DeleteKey(string key)
		{
			Data.ints.Remove(key);
			Data.floats.Remove(key);
			Data.strings.Remove(key);
		}
		public static void DeleteAll() { store = new Store(); }
		/// <summary>
		/// Prefs reach the file only through Save in this stub, while Unity also writes them when
		/// the application quits.
		/// </summary>
		public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Data)); }
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	public class AudioClip : Object { }

	// The console's speaker: every sound played is printed with its volume.
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public AudioClip clip;
		public bool loop;

		public void PlayOneShot(AudioClip c) { Console.WriteLine("sound: " + c.name + " (volume " + volume + ")"); }
		public void Play() { Console.WriteLine("music: " + clip.name + (loop ? " looped" : "") + " (volume " + volume + ")"); }
		public void Stop() { Console.WriteLine("music stops"); }
	}

	public static class Resources
	{
		static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		// The host registers how each prefab the scripts load is built.
		public static void Register(string path, Func<GameObject> build)
		{
			prefabs[path] = new GameObject(path.Substring(path.LastIndexOf('/') + 1), build);
		}

		public static Object Load(string path)
		{
			// An unknown path gives a blank prefab here, where Unity returns null.
			if (!prefabs.TryGetValue(path, out GameObject prefab))
			{
				// Missing art: a blank object with an Image.
				prefabs[path] = prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1), () =>
				{
					GameObject blank = new GameObject();
					blank.AddComponent<UI.Image>();
					return blank;
				});
			}
			return prefab;
		}

		public static T Load<T>(string path) where T : Object, new()
		{
			if (typeof(T) == typeof(GameObject)) return Load(path) as T;
			// Any other type gives a new empty object named by the path, found or not, while Unity
			// loads the asset or returns null.
			return new T { name = path };
		}
	}

	// The player loop: the host runs a frame at a time; scene loads go to the host's builder.
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> components = new List<Component>();
		internal static List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static string sceneToLoad;
		public static Action<string> sceneBuilder;
		public static string scene { get; private set; }

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
			{
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			}
			return methods[(type, name)] = m;
		}

		internal static void Call(Component c, string name, object arg = null)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m == null || c.destroyed) return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void Refresh(GameObject go)
		{
			go.RefreshSelf();
			foreach (Transform child in go.transform.children.ToArray()) Refresh(child.gameObject);
		}

		public static IEnumerable<T> Live<T>() where T : Component
		{
			return components.OfType<T>().Where(c => !c.destroyed);
		}

		// Loads a scene at once: every object goes, then the host's builder makes the new ones.
		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.transform.parent == null) DestroyNow(go);
			}
			objects.Clear();
			components.Clear();
			destroyQueue.Clear();
			scene = name;
			sceneBuilder(name);
		}

		public static void Frame(float deltaTime, bool mouseDown, bool mouseHeld)
		{
			Time.deltaTime = deltaTime;
			Input.down = mouseDown;
			Input.held = mouseHeld || mouseDown;
			foreach (MonoBehaviour mb in Running())
			{
				if (!mb.started && Running(mb))
				{
					mb.started = true;
					Call(mb, "Start");
				}
			}
			foreach (MonoBehaviour mb in Running()) if (Running(mb)) Call(mb, "Update");
			foreach (MonoBehaviour mb in Running()) if (Running(mb)) Call(mb, "LateUpdate");
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray())
			{
				if (mb.destroyed) continue;
				for (int i = 0; i < mb.invokes.Count; i++)
				{
					mb.invokes[i] = new KeyValuePair<string, float>(mb.invokes[i].Key, mb.invokes[i].Value - deltaTime);
				}
				foreach (var due in mb.invokes.Where(i => i.Value <= 0).ToArray())
				{
					mb.invokes.Remove(due);
					Call(mb, due.Key);
				}
				for (int i = 0; i < mb.coroutines.Count; i++)
				{
					var co = mb.coroutines[i];
					float wait = co.Value - deltaTime;
					if (wait > 0)
					{
						mb.coroutines[i] = new KeyValuePair<IEnumerator, float>(co.Key, wait);
						continue;
					}
					if (!co.Key.MoveNext())
					{
						mb.coroutines.RemoveAt(i--);
						continue;
					}
					WaitForSeconds ws = co.Key.Current as WaitForSeconds;
					mb.coroutines[i] = new KeyValuePair<IEnumerator, float>(co.Key, ws != null ? ws.seconds : 0f);
				}
			}
			Input.down = false;
			for (int i = 0; i < destroyQueue.Count; i++)
			{
				var d = destroyQueue[i];
				if (d.Value - deltaTime > 0)
				{
					destroyQueue[i] = new KeyValuePair<Object, float>(d.Key, d.Value - deltaTime);
					continue;
				}
				destroyQueue.RemoveAt(i--);
				if (d.Key is GameObject go) DestroyNow(go);
				else if (d.Key is Component c && !c.destroyed)
				{
					if (c.gameObject.activeInHierarchy) Call(c, "OnDisable");
					c.destroyed = true;
					c.gameObject.components.Remove(c);
					components.Remove(c);
				}
			}
			if (sceneToLoad != null)
			{
				string name = sceneToLoad;
				sceneToLoad = null;
				LoadScene(name);
			}
		}

		static MonoBehaviour[] Running() { return components.OfType<MonoBehaviour>().ToArray(); }
		static bool Running(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			if (go.activeInHierarchy)
			{
				foreach (Component c in go.components.ToArray()) Call(c, "OnDisable");
			}
			go.destroyed = true;
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				components.Remove(c);
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
		}
	}
}
