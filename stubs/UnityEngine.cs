// A plain stand-in of the Unity engine, which is not here: only the members that the scripts in src/
// call, and Engine, a frame loop in place of the engine's. No physics simulation, rendering, audio or scene files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

// The places of the engine's AOT attributes, the tween library and the ads service: imported, nothing used.
namespace AOT { }
namespace DG.Tweening { }
namespace UnityEngine.Advertisements { }

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Color color;
	}
}

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only a null check here; Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object o) { return (object)o != null; }
	}

	// A plain attribute: the scene adds the components.
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(params Type[] types) { }
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Engine.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.Find(o => o.tag == tag); }

		/// <summary>
		/// A missing receiver is silently skipped here, whereas Unity's SendMessage logs an error
		/// when no component has the method.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
				Engine.Send(component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		/// <summary>
		/// forward is a plain stored field; in Unity it is derived from the rotation, and setting
		/// it rotates the transform.
		/// </summary>
		public Vector3 forward = new Vector3(0, 0, 1);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time) { Engine.At(Time.time + time, () => Engine.Send(this, methodName)); }

		public void StartCoroutine(string methodName) { Engine.Step((IEnumerator)Engine.Send(this, methodName)); }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Animation : Behaviour
	{
		public string lastClip;

		/// <summary>
		/// Only records the clip name; Unity blends from the current animation to this one over
		/// fadeLength.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) { lastClip = animation; }
	}

	public class AudioClip : Object { }

	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public class CharacterController : Collider
	{
		public bool isGrounded;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
		public float speed = 3.5f;
		public bool isStopped;

		public void SetDestination(Vector3 target) { destination = target; }
		public void Stop() { isStopped = true; }
		public void Resume() { isStopped = false; }
	}

	public struct Bounds
	{
		public Vector3 center, extents;

		public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
	}

	public struct RaycastHit { }

	public static class Physics
	{
		// Clips the ray to each collider's bounds, axis by axis; a collider whose bounds hold the start is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			direction = direction * (1 / direction.magnitude);
			foreach (Collider collider in Engine.All<Collider>())
			{
				Bounds bounds = collider.bounds;
				float near = 0, far = maxDistance;
				bool inside = true;
				for (int i = 0; i < 3; i++)
				{
					float min = bounds.center[i] - bounds.extents[i], max = bounds.center[i] + bounds.extents[i];
					inside &= origin[i] >= min && origin[i] <= max;
					if (direction[i] != 0)
					{
						float t1 = (min - origin[i]) / direction[i], t2 = (max - origin[i]) / direction[i];
						near = Math.Max(near, Math.Min(t1, t2));
						far = Math.Min(far, Math.Max(t1, t2));
					}
					else if (origin[i] < min || origin[i] > max)
						far = -1;
				}
				if (!inside && near <= far)
					return true;
			}
			return false;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0), up = new Vector3(0, 1, 0);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		// In degrees, 0 to 180.
		public static float Angle(Vector3 from, Vector3 to)
		{
			float lengths = from.magnitude * to.magnitude;
			if (lengths == 0)
				return 0;
			float cos = (from.x * to.x + from.y * to.y + from.z * to.z) / lengths;
			return (float)(Math.Acos(Math.Clamp(cos, -1, 1)) * 180 / Math.PI);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static implicit operator Color(Color32 c) { return new Color { r = c.r / 255f, g = c.g / 255f, b = c.b / 255f, a = c.a / 255f }; }
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static implicit operator Color32(Color c) { return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a)); }

		static byte ToByte(float f) { return (byte)Math.Round(Math.Clamp(f, 0, 1) * 255); }

		public static Color32 Lerp(Color32 a, Color32 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Color32((byte)(a.r + (b.r - a.r) * t), (byte)(a.g + (b.g - a.g) * t), (byte)(a.b + (b.b - a.b) * t), (byte)(a.a + (b.a - a.a) * t));
		}
	}

	public static class Time
	{
		public static float time;
		/// <summary>
		/// Fixed at 0.02 s per frame here; in Unity deltaTime varies with each frame's real
		/// duration.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Application
	{
		public static string loadedLevelName;

		// Loading a level empties the scene.
		public static void LoadLevel(string name)
		{
			// Empties the scene at once and builds nothing; Unity loads the named scene from its
			// file.
			loadedLevelName = name;
			Engine.Clear();
		}
	}

	// The frame loop in place of the engine's, and the scene it runs.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		static List<(float time, Action action)> timers = new List<(float, Action)>();

		public static void Clear()
		{
			objects.Clear();
			timers.Clear();
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = All<MonoBehaviour>();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && objects.Contains(b.gameObject)))
				Send(behaviour, "Update");
			foreach (var timer in timers.Where(t => t.time <= Time.time).ToList())
			{
				timers.Remove(timer);
				timer.action();
			}
			foreach (NavMeshAgent agent in All<NavMeshAgent>().Where(a => a.enabled && !a.isStopped))
			{
				Vector3 way = agent.destination - agent.transform.position;
				float step = agent.speed * Time.deltaTime;
				// Agents slide in a straight line at full speed; Unity's agents follow a navmesh
				// path with acceleration.
				agent.transform.position = way.magnitude <= step ? agent.destination : agent.transform.position + way * (step / way.magnitude);
			}
		}

		public static List<T> All<T>() { return objects.SelectMany(o => o.components).OfType<T>().ToList(); }

		internal static void At(float time, Action action) { timers.Add((time, action)); }

		// Runs a coroutine to its next yield, and again once the WaitForSeconds it yielded has passed.
		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				At(Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0), () => Step(routine));
		}

		internal static object Send(Component component, string methodName, params object[] args)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(component, method.GetParameters().Length == 0 ? null : args);
		}
	}
}
