// Stand-in for the Unity engine, which can't run here and which no registry serves. It holds only the
// engine members that src/ uses, plus the host-only Engine.Clear, Engine.Frame, Input.Press and
// Input.SetAxis, with which a test or the example builds a scene and plays it as the editor and the
// player would. It is not a rebuilt engine: no rendering, sound, animation state machines or
// rotation, and only the little physics that ../shared/ENGINE.md describes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 up => new Vector2(0, 1);
		public static Vector2 down => new Vector2(0, -1);
		public static Vector2 left => new Vector2(-1, 0);
		public static Vector2 right => new Vector2(1, 0);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion
	{
		/// <summary>
		/// identity here is an empty struct with no components; Unity's identity is the quaternion
		/// (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}

	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static void Destroy(Object obj, float t = 0) => Engine.RequestDestroy(obj, t);

		/// <summary>A copy of the GameObject and its components' field values, joined to the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.localScale = source.transform.localScale;
			// Only the top object's components are copied, each by a shallow MemberwiseClone, so
			// fields pointing at the original's children or components still point at them and no
			// children are copied; Unity copies the whole hierarchy and repoints such references
			// to the copy.
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour m) m.started = false;
				copy.components.Add(clone);
			}
			return copy;
		}

		/// <summary>The first T on an active object, else null.</summary>
		public static T FindObjectOfType<T>() where T : Object =>
			Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).FirstOrDefault();

		// As in the engine, an object that has been destroyed compares equal to null.
		public static bool operator ==(Object a, Object b) => (a is null || a.destroyed) ? (b is null || b.destroyed) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		/// <summary>
		/// Any string is taken as a tag here; Unity throws when the tag is not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only the flag flips here; Unity also sends OnEnable or OnDisable to the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			// Adding a component sends no Awake or OnEnable, and Awake is never sent in this stub;
			// Unity calls both as a component is added to an active object.
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		Vector3 local;
		Transform parentTransform;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation => Quaternion.identity;

		/// <summary>The parent's position plus the local offset.</summary>
		public Vector3 position
		{
			// Only the parent's position is added, so a parent's scale and rotation never act on
			// its children, unlike Unity.
			get => parentTransform is null ? local : parentTransform.position + local;
			set => local = parentTransform is null ? value : value - parentTransform.position;
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get => parentTransform;
			set { var p = position; parentTransform = value; position = p; }
		}

		public void Translate(Vector3 translation) => position += translation;

		internal bool IsUnder(GameObject g) => gameObject == g || (!(parentTransform is null) && parentTransform.IsUnder(g));
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine to its first yield at once; the frames carry it on.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public bool isKinematic;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		/// <summary>
		/// These bounds ignore the transform's scale; in Unity a collider's box scales with the
		/// transform.
		/// </summary>
		internal float Left => transform.position.x + offset.x - size.x / 2;
		internal float Right => transform.position.x + offset.x + size.x / 2;
		internal float Bottom => transform.position.y + offset.y - size.y / 2;
		internal float Top => transform.position.y + offset.y + size.y / 2;
		internal bool Live => enabled && !destroyed && gameObject.activeInHierarchy;

		internal bool Touches(BoxCollider2D o, float gap) =>
			Left - gap <= o.Right && o.Left - gap <= Right && Bottom - gap <= o.Top && o.Bottom - gap <= Top;
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public Collider2D collider;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => parameters[name] = value;
		/// <summary>
		/// A trigger is only a bool set true and never cleared here; in Unity a transition consumes
		/// it.
		/// </summary>
		public void SetTrigger(string name) => parameters[name] = true;
		public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true once played; in Unity it turns false when the clip ends or Stop is
		/// called.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public struct RaycastHit2D
	{
		internal bool hit;
		public static implicit operator bool(RaycastHit2D h) => h.hit;
	}

	public static class Physics2D
	{
		/// <summary>Hits when the segment crosses the box of a live collider whose layer is in the mask.</summary>
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask) => new RaycastHit2D
		{
			hit = Engine.Colliders().Any(c => (layerMask & (1 << c.gameObject.layer)) != 0 && Crosses(start, end, c))
		};

		static bool Crosses(Vector2 a, Vector2 b, BoxCollider2D c)
		{
			float t0 = 0, t1 = 1;
			return Clip(a.x, b.x - a.x, c.Left, c.Right, ref t0, ref t1) && Clip(a.y, b.y - a.y, c.Bottom, c.Top, ref t0, ref t1);
		}

		static bool Clip(float p, float d, float min, float max, ref float t0, ref float t1)
		{
			if (d == 0) return p >= min && p <= max;
			float ta = (min - p) / d, tb = (max - p) / d;
			t0 = Math.Max(t0, Math.Min(ta, tb));
			t1 = Math.Min(t1, Math.Max(ta, tb));
			return t0 <= t1;
		}
	}

	public static class LayerMask
	{
		static readonly Dictionary<string, int> layers = new Dictionary<string, int> { ["Default"] = 0 };

		/// <summary>"Default" is 0; any other name gets its own number from 8 up the first time.</summary>
		public static int NameToLayer(string layerName)
		{
			// Every name gets a layer here; Unity returns -1 for a name that is not a layer of the
			// project.
			if (!layers.TryGetValue(layerName, out var n)) layers[layerName] = n = layers.Count + 7;
			return n;
		}
	}

	public static class Input
	{
		internal static readonly HashSet<string> pressed = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// Unknown button or axis names give false or 0 here; Unity throws an ArgumentException for
		/// a name not set up in its Input Manager.
		/// </summary>
		public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
		public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;

		/// <summary>Host only: GetButtonDown(button) is true during the next frame only.</summary>
		public static void Press(string button) => pressed.Add(button);

		/// <summary>Host only: GetAxisRaw(axis) returns value until it is set again.</summary>
		public static void SetAxis(string axis, float value) => axes[axis] = value;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		internal static int? levelToLoad;
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// The load only empties the scene at the end of the frame and records the index; no
		/// objects of the new scene are built, unlike Unity.
		/// </summary>
		public static void LoadLevel(int index) => levelToLoad = index;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this process; Unity keeps PlayerPrefs on disk between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) => ints[key] = value;
		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Host only: the part of the engine that loads a scene and calls the scripts.</summary>
	public static class Engine
	{
		const float Gravity = 9.81f;
		const double Epsilon = 1e-5;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double since;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<Object, double> toDestroy = new Dictionary<Object, double>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static double now;
		static int frameCount;

		/// <summary>A new empty scene: no objects, loadedLevel 0, no pressed input.</summary>
		public static void Clear()
		{
			DestroyAll();
			Application.loadedLevel = 0;
			Application.levelToLoad = null;
			Input.pressed.Clear();
			Input.axes.Clear();
		}

		/// <summary>Runs one frame: Start, physics and contacts, Update, coroutines, removals and loads.</summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			now += deltaTime;
			frameCount++;

			foreach (var b in Behaviours().Where(b => b.enabled && !b.started).ToList())
			{
				if (!Runs(b)) continue;
				b.started = true;
				Send(b, "Start", null);
			}

			Physics(deltaTime);

			foreach (var b in Behaviours().Where(b => b.started).ToList())
				if (Runs(b) && b.enabled) Send(b, "Update", null);

			foreach (var r in routines.ToList())
			{
				if (!Runs(r.owner)) routines.Remove(r);
				else if (r.frame < frameCount && now - r.since >= Wait(r) - Epsilon) Step(r);
			}

			foreach (var d in toDestroy.Where(d => now >= d.Value - Epsilon).ToList())
			{
				toDestroy.Remove(d.Key);
				Remove(d.Key);
			}
			if (Application.levelToLoad is int level)
			{
				DestroyAll();
				Application.levelToLoad = null;
				Application.loadedLevel = level;
			}
			Input.pressed.Clear();
		}

		internal static IEnumerable<BoxCollider2D> Colliders() =>
			objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<BoxCollider2D>()).Where(c => c.enabled);

		internal static void RequestDestroy(Object obj, float t)
		{
			if (obj is null || obj.destroyed) return;
			toDestroy[obj] = Math.Min(toDestroy.TryGetValue(obj, out var at) ? at : double.MaxValue, now + t);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) =>
			Step(new Routine { owner = owner, body = body });

		static IEnumerable<MonoBehaviour> Behaviours() =>
			objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>());

		static bool Runs(MonoBehaviour b) => !b.destroyed && b.gameObject.activeInHierarchy;

		static double Wait(Routine r) => r.body.Current is WaitForSeconds w ? w.seconds : 0;

		static void Step(Routine r)
		{
			routines.Remove(r);
			if (!r.body.MoveNext()) return;
			r.since = now;
			r.frame = frameCount;
			routines.Add(r);
		}

		static void Physics(float dt)
		{
			// Bodies move by each frame's deltaTime, not at a fixed physics step as in Unity.
			foreach (var body in objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>())
				.Where(b => b != null && !b.isKinematic).ToList())
			{
				var box = body.gameObject.components.OfType<BoxCollider2D>().FirstOrDefault(c => c.enabled && !c.isTrigger);
				float centerBefore = box == null ? 0 : (box.Top + box.Bottom) / 2;
				body.velocity = new Vector2(body.velocity.x, body.velocity.y - Gravity * body.gravityScale * dt);
				body.transform.Translate(body.velocity * dt);
				if (box == null) continue;
				// A body that was above a solid collider and now overlaps it is set on its top.
				var floors = Colliders().Where(c => c.gameObject != body.gameObject && !c.isTrigger
					&& centerBefore > c.Top && box.Touches(c, -0.0001f)).ToList();
				if (floors.Count == 0) continue;
				body.transform.Translate(new Vector2(0, floors.Max(c => c.Top) - box.Bottom));
				body.velocity = new Vector2(body.velocity.x, 0);
			}

			// The scene keeps its order, so a pair is always seen the same way round.
			var live = Colliders().ToList();
			var touching = new List<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if (live[i].gameObject != live[j].gameObject && live[i].Touches(live[j], 0.01f))
						touching.Add((live[i], live[j]));

			foreach (var pair in contacts.Except(touching).ToList())
				Contact(pair, "Exit");
			foreach (var pair in touching)
			{
				if (!contacts.Contains(pair)) Contact(pair, "Enter");
				Contact(pair, "Stay");
			}
			contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>(touching);
		}

		// Both objects get the message, with the other's collider (or a Collision2D); a contact whose
		// collider is gone or off ends silently.
		static void Contact((BoxCollider2D a, BoxCollider2D b) pair, string phase)
		{
			if (!pair.a.Live || !pair.b.Live) return;
			bool trigger = pair.a.isTrigger || pair.b.isTrigger;
			Tell(pair.a, pair.b, trigger, phase);
			if (pair.a.Live && pair.b.Live) Tell(pair.b, pair.a, trigger, phase);
		}

		static void Tell(BoxCollider2D to, BoxCollider2D other, bool trigger, string phase)
		{
			object arg = trigger ? other : new Collision2D { gameObject = other.gameObject, collider = other };
			foreach (var b in to.gameObject.components.OfType<MonoBehaviour>().ToList())
				Send(b, (trigger ? "OnTrigger" : "OnCollision") + phase + "2D", arg);
		}

		static void Send(MonoBehaviour b, string message, object arg)
		{
			var key = (b.GetType(), message);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try
			{
				m.Invoke(b, arg == null ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		static void Remove(Object obj)
		{
			if (obj is GameObject g)
			{
				foreach (var o in objects.Where(o => o.transform.IsUnder(g)).ToList())
				{
					objects.Remove(o);
					o.destroyed = true;
					o.components.ForEach(c => c.destroyed = true);
				}
			}
			else if (obj is Component c && !(c is Transform))
			{
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}

		static void DestroyAll()
		{
			foreach (var o in objects.ToList()) Remove(o);
			routines.Clear();
			toDestroy.Clear();
			contacts.Clear();
		}
	}
}
