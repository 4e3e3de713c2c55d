// Stand-in for the Unity engine, which no registry serves: not Unity, only the members that the
// scripts, the example and the tests call, doing their work under Unity's own names.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// In Unity, Destroy takes effect only after the current frame and also accepts components.
		/// Here the object leaves the scene list at once, and passing a component fails the cast.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject.scene.Remove ((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object obj) {
			GameObject.kept.Add ((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal static List<GameObject> kept = new List<GameObject> ();
		List<Component> components = new List<Component> ();
		public string tag;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this, name = name };
			components.Add (component);
			Call (component, "Awake", null);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponentsInChildren<T> () {
			return components.OfType<T> ().Concat (transform.children.SelectMany (child => child.gameObject.GetComponentsInChildren<T> ())).ToArray ();
		}

		/// <summary>
		/// Unity's SendMessage logs an error by default when no component has the method. Here such
		/// objects are skipped silently.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ()) {
				Call (component, methodName, value);
			}
		}

		static void Call (Component component, string methodName, object value) {
			MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}

		public static GameObject Find (string name) {
			return scene.Find (g => g.name == name);
		}

		// Unity names no order here; this finds the newest.
		public static GameObject FindWithTag (string tag) {
			return FindGameObjectsWithTag (tag).LastOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return scene.Where (g => g.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T[] GetComponentsInChildren<T> () {
			return gameObject.GetComponentsInChildren<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set { parentTransform = value; value.children.Add (this); }
		}

		public void Rotate (Vector3 axis, float angle) {
			eulerAngles = new Vector3 (eulerAngles.x + axis.x * angle, eulerAngles.y + axis.y * angle, eulerAngles.z + axis.z * angle);
		}
	}

	public struct Vector3
	{
		public static readonly Vector3 forward = new Vector3 (0, 0, 1);
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public ContactPoint2D[] contacts;
	}

	public struct ContactPoint2D
	{
		public Vector2 normal;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Abs (float f) {
			return System.Math.Abs (f);
		}
	}

	public static class Debug
	{
		public static void Log (object message) {
			System.Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Unity finishes a single-mode load on the next frame. Here the scene list is pruned
		/// immediately.
		/// </summary>
		public static void LoadScene (string sceneName) {
			GameObject.scene.RemoveAll (g => !GameObject.kept.Contains (g));
		}
	}
}
