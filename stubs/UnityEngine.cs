// Stand-in for the part of the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement) that the
// scripts call. Unity can't run here and is not rebuilt: nothing is drawn, and Engine.Frame plays one frame of its loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		const float rad = MathF.PI / 180;
		Quaternion(N.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		N.Quaternion q { get { return new N.Quaternion(x, y, z, w); } }
		// Unity turns about z, then x, then y: the order of CreateFromYawPitchRoll.
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad)); }
		// Turns +z toward the direction, keeping y up.
		public static Quaternion LookRotation(Vector3 d)
		{
			float length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.x, d.z), -MathF.Asin(d.y / length), 0));
		}
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) { return new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0f, 1f))); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ", " + w + ")"; }
	}

	public class GameObject {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public static GameObject Find(string name) { return all.FirstOrDefault(g => g.activeSelf && g.name == name); }
		// Calls the method, public or not, on each component that has it.
		public void SendMessage(string methodName, object value)
		{
			foreach (var component in components.ToList())
				Engine.Call(component, methodName, value);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	// Positions add up along the parents; a parent's rotation and scale are left out.
	public class Transform : Component {
		Transform parent;
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);
		public Vector3 localScale = new Vector3(1, 1, 1);
		public int childCount { get; private set; }
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
		public void SetParent(Transform p)
		{
			var at = position;
			parent = p;
			p.childCount++;
			position = at;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void StartCoroutine(string methodName, object value) { Engine.Run((IEnumerator)Engine.Call(this, methodName, value)); }
	}

	public class Collider : Component { }

	// There is no navigation: the agent only keeps where it was sent.
	public class NavMeshAgent : Behaviour {
		public Vector3 destination;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public abstract class PropertyAttribute : Attribute {
		public int order { get; set; }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public enum ScreenOrientation { Landscape }

	public static class Screen {
		public static ScreenOrientation orientation;
	}

	public static class AudioListener {
		public static bool pause;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Application {
		public static void LoadLevel(string name) { SceneManager.LoadScene(name); }
		public static void LoadLevel(int index) { SceneManager.LoadScene("" + index); }
	}

	// The engine's loop, which is not Unity's API: the program that plays the scene calls Frame.
	public static class Engine {
		static float now;
		static List<(float at, IEnumerator routine)> waiting = new List<(float, IEnumerator)>();

		internal static object Call(object target, string method, object value)
		{
			var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
		}
		// A coroutine runs up to its next yield at once, then waits in scaled time.
		internal static void Run(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add((now + ((WaitForSeconds)routine.Current).seconds, routine));
		}
		internal static void Unload()
		{
			GameObject.all.Clear();
			waiting.Clear();
		}
		static List<MonoBehaviour> Live() { return GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList(); }
		// One frame: 0.02 s of game time scaled by Time.timeScale.
		public static void Frame()
		{
			Time.deltaTime = 0.02f * Time.timeScale;
			now += Time.deltaTime;
			foreach (var b in Live().Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start", null);
			}
			foreach (var b in Live())
				Call(b, "Update", null);
			foreach (var b in Live())
				Call(b, "FixedUpdate", null);
			foreach (var c in waiting.Where(c => c.at <= now).ToList()) {
				waiting.Remove(c);
				Run(c.routine);
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// Not Unity's API: the scene asked for last, for the program that loads it.
		public static string asked;
		public static void LoadScene(string sceneName)
		{
			asked = sceneName;
			Engine.Unload();
		}
	}
}
