// Stand-in for the Unity engine (UnityEngine): the types and members the scripts call, and the
// player loop that Unity runs over a loaded scene. Nothing renders here; the host builds the
// scene in code, loads it with PlayerLoop.Load and runs the frames with PlayerLoop.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		// Unity's objects test as false when missing or destroyed, so "if (collider)" asks whether it exists.
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		/// <summary>
		/// This only marks the object, at once. It stays in the scene and its behaviours keep
		/// getting messages, unlike Unity, which removes the object after the current Update loop.
		/// </summary>
		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;

		public void Invoke (string methodName, float time)
		{
			PlayerLoop.invokes.Add (new PlayerLoop.Invocation { owner = this, method = methodName, due = Time.time + time });
		}

		public void StartCoroutine (IEnumerator routine)
		{
			PlayerLoop.Step (new PlayerLoop.Routine { owner = this, steps = routine });
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 position;

		public Transform parent {
			get { return parentTransform; }
			// A null value throws here, and the old parent keeps this child in its list, unlike
			// Unity, where null unparents the transform and a move updates both parents.
			set {
				parentTransform = value;
				value.children.Add (this);
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// This sends no Awake or OnEnable, unlike Unity, which sends them at once to a behaviour
		/// added to an active object. Here only Load, or a later show of an object in the scene,
		/// sends them.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public void SetActive (bool value)
		{
			bool wasShown = activeInHierarchy;
			active = value;
			if (wasShown != activeInHierarchy) {
				PlayerLoop.ShownChanged (this, activeInHierarchy);
			}
		}
	}

	/// <summary>
	/// The host's side of the engine: loads a scene and runs its frames as Unity's player loop does.
	/// </summary>
	public static class PlayerLoop
	{
		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public bool atEndOfFrame;
		}

		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static List<GameObject> scene = new List<GameObject> ();

		/// <summary>Every object of the loaded scene, parents before their children.</summary>
		public static IReadOnlyList<GameObject> Objects { get { return scene; } }

		/// <summary>Replaces the loaded scene: Awake, then OnEnable, on every component of shown objects.</summary>
		public static void Load (params GameObject[] roots)
		{
			invokes.Clear ();
			routines.Clear ();
			scene = new List<GameObject> ();
			foreach (GameObject root in roots) {
				Collect (root.transform);
			}
			foreach (GameObject gameObject in scene.ToList ()) {
				Wake (gameObject);
			}
		}

		static void Collect (Transform transform)
		{
			scene.Add (transform.gameObject);
			foreach (Transform child in transform.children) {
				Collect (child);
			}
		}

		static void Wake (GameObject gameObject)
		{
			foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour> ().ToList ()) {
				if (!gameObject.activeInHierarchy) {
					return;
				}
				if (!behaviour.awoken) {
					behaviour.awoken = true;
					Send (behaviour, "Awake");
				}
				if (behaviour.enabled && !behaviour.live && gameObject.activeInHierarchy) {
					behaviour.live = true;
					Send (behaviour, "OnEnable");
				}
			}
		}

		internal static void ShownChanged (GameObject gameObject, bool shown)
		{
			if (!scene.Contains (gameObject)) {
				return;
			}
			if (shown) {
				Wake (gameObject);
			} else {
				foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour> ().Where (b => b.live)) {
					behaviour.live = false;
					invokes.RemoveAll (i => i.owner == behaviour);
					routines.RemoveAll (r => r.owner == behaviour);
					Send (behaviour, "OnDisable");
				}
			}
			foreach (Transform child in gameObject.transform.children.ToList ()) {
				if (child.gameObject.activeSelf) {
					ShownChanged (child.gameObject, shown);
				}
			}
		}

		/// <summary>One frame of the given length: Start, Update, the Invokes that fell due, then the coroutines.</summary>
		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> running = scene.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour behaviour in running.Where (b => !b.started)) {
				if (behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			}
			// No LateUpdate or FixedUpdate is sent, unlike Unity's player loop.
			foreach (MonoBehaviour behaviour in running) {
				if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
					Send (behaviour, "Update");
				}
			}
			foreach (Invocation due in invokes.Where (i => i.due <= Time.time).OrderBy (i => i.due).ToList ()) {
				if (invokes.Remove (due)) {
					Send (due.owner, due.method);
				}
			}
			foreach (Routine routine in routines.Where (r => !r.atEndOfFrame).ToList ()) {
				Step (routine);
			}
			foreach (Routine routine in routines.Where (r => r.atEndOfFrame).ToList ()) {
				Step (routine);
			}
		}

		internal static void Step (Routine routine)
		{
			routines.Remove (routine);
			bool more;
			try {
				more = routine.steps.MoveNext ();
			} catch (Exception e) {
				Console.WriteLine (e);
				return;
			}
			if (more) {
				routine.atEndOfFrame = routine.steps.Current is WaitForEndOfFrame;
				routines.Add (routine);
			}
		}

		/// <summary>Calls a message by name, whatever its access; like Unity, an exception is printed and play goes on.</summary>
		public static void Send (MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) {
				return;
			}
			try {
				method.Invoke (behaviour, null);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({x}, {y}, {z})");
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color cyan { get { return new Color (0, 1, 1, 1); } }
		public static Color blue { get { return new Color (0, 0, 1, 1); } }
		public static Color red { get { return new Color (1, 0, 0, 1); } }

		public override string ToString ()
		{
			return FormattableString.Invariant ($"RGBA({r}, {g}, {b}, {a})");
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random ();

		/// <summary>An int from min to max, max excluded.</summary>
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	/// <summary>The host's screen, in pixels.</summary>
	public static class Screen
	{
		/// <summary>
		/// These are fixed sizes, unlike Unity, which reports the real screen.
		/// </summary>
		public static int width = 320;
		public static int height = 480;
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		static NetworkReachability? reachability;

		/// <summary>The folder the host gives for saved data.</summary>
		public static string persistentDataPath = ".";

		/// <summary>NotReachable when no network interface but loopback is up; the host may set it.</summary>
		public static NetworkReachability internetReachability {
			// The state is found on the first read and kept until it is set, unlike Unity, which
			// reports the current state at each read.
			get {
				if (reachability == null) {
					reachability = NetworkInterface.GetAllNetworkInterfaces ().Any (n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
						? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
				}
				return reachability.Value;
			}
			set { reachability = value; }
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("[URL] " + url + " (nothing is opened here)");
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Animator : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public void Play ()
		{
			Console.WriteLine ("[Audio] " + gameObject.name + " plays");
		}
	}

	public class BoxCollider2D : Behaviour
	{
		public Vector2 size;
	}

	public class CircleCollider2D : Behaviour
	{
		public float radius;
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawWireCube (Vector3 center, Vector3 size)
		{
			Console.WriteLine ("[Gizmos] wire cube at " + center + " size " + size + " " + color);
		}

		public static void DrawWireSphere (Vector3 center, float radius)
		{
			Console.WriteLine (FormattableString.Invariant ($"[Gizmos] wire sphere at {center} radius {radius} {color}"));
		}
	}

	public enum TextureFormat
	{
		RGB24
	}

	public class Texture2D : Object
	{
		readonly int width, height;
		readonly byte[] rgb;

		public Texture2D (int width, int height) : this (width, height, TextureFormat.RGB24, true)
		{
		}

		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			rgb = new byte[width * height * 3];
		}

		/// <summary>Copies screen pixels into the texture: nothing renders, so they stay black.</summary>
		public void ReadPixels (Rect source, int destX, int destY)
		{
		}

		public void Apply ()
		{
		}

		public byte[] EncodeToPNG ()
		{
			using (MemoryStream stream = new MemoryStream ()) {
				new ImageWriter ().WritePng (rgb, width, height, ColorComponents.RedGreenBlue, stream);
				return stream.ToArray ();
			}
		}
	}

	/// <summary>Reads the file that its file:// url names, at once; a bare path is no url and fails, as on the device.</summary>
	public class WWW : IDisposable
	{
		public byte[] bytes;
		public string error;

		public WWW (string url)
		{
			try {
				bytes = url.StartsWith ("file://") ? File.ReadAllBytes (url.Substring (7)) : throw new UriFormatException ("unsupported URL " + url);
			} catch (Exception e) {
				error = e.Message;
			}
		}

		public void Dispose ()
		{
			bytes = null;
		}
	}

	public class WaitForEndOfFrame
	{
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// onClick is a plain delegate here, so an assignment replaces earlier handlers. Unity's
	/// onClick is a ButtonClickedEvent whose listeners are added with AddListener.
	/// </summary>
	public class Button : Behaviour
	{
		public bool interactable = true;

		/// <summary>Wired by the host, as the scene's inspector would.</summary>
		public Action onClick;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
