// Stand-in for the Unity engine (UnityEngine): the members that src/ calls, doing their plain work in
// memory and printing what they do. There are no frames, no renderer and no device here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		internal bool destroyed;
		public string name { get; set; }

		public static implicit operator bool (Object exists)
		{
			return !ReferenceEquals (exists, null) && !exists.destroyed;
		}

		// Copies a GameObject with its components and children; references to the original's components point at their copies.
		public static T Instantiate<T> (T original) where T : Object
		{
			var copies = new Dictionary<Object, Object> ();
			var components = new List<Component> ();
			Copy ((GameObject) (Object) original, null, copies, components);
			foreach (Component c in components) {
				foreach (FieldInfo field in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) {
					if (field.GetValue (c) is Object value && copies.ContainsKey (value)) {
						field.SetValue (c, copies [value]);
					}
				}
			}
			return (T) copies [original];
		}

		static void Copy (GameObject source, Transform parent, Dictionary<Object, Object> copies, List<Component> components)
		{
			var copy = new GameObject (source.name) { active = source.active };
			copy.transform.SetParent (parent, false);
			copies [source] = copy;
			copies [source.transform] = copy.transform;
			foreach (Component component in source.components) {
				var c = (Component) component.MemberwiseClone ();
				c.gameObject = copy;
				copy.components.Add (c);
				copies [component] = c;
				components.Add (c);
			}
			foreach (GameObject child in GameObject.live.FindAll (go => go.transform.parent == source.transform)) {
				Copy (child, copy.transform, copies, components);
			}
		}

		/// <summary>
		/// Unity destroys at the end of the frame, takes the object's children with it and removes
		/// a destroyed component from its GameObject; here the flag is set at once, children are
		/// left alone, and a destroyed component stays in the list.
		/// </summary>
		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
			var go = obj as GameObject;
			if (go != null) {
				GameObject.live.Remove (go);
				go.components.ForEach (c => c.destroyed = true);
				Console.WriteLine ("Destroy " + go.name);
			}
		}

		/// <summary>
		/// Does nothing here; Unity keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
		}

		public static Object FindObjectOfType (Type type)
		{
			// Only each object's own active flag is checked, not its parents', while Unity skips
			// objects that are inactive in the hierarchy.
			foreach (GameObject go in GameObject.live) {
				if (go.activeSelf) {
					foreach (Component c in go.components) {
						if (type.IsInstanceOfType (c)) {
							return c;
						}
					}
				}
			}
			return null;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return (T) FindObjectOfType (typeof (T));
		}
	}

	public class GameObject : Object {

		internal static List<GameObject> live = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool active = true;
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			live.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive (bool value)
		{
			active = value;
			Console.WriteLine (name + (value ? " shown" : " hidden"));
		}

		// As Unity, refuses a second component whose class disallows it, and returns null.
		public T AddComponent<T> () where T : Component, new ()
		{
			if (typeof (T).IsDefined (typeof (DisallowMultipleComponent), true) && GetComponent<T> () != null) {
				return null;
			}
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components) {
				if (c is T) {
					return (T) (object) c;
				}
			}
			return default (T);
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {

		public Transform parent { get; private set; }

		public void SetParent (Transform parent, bool worldPositionStays)
		{
			this.parent = parent;
		}
	}

	public class MonoBehaviour : Component {

		// No frames here: a coroutine runs through at once.
		public void StartCoroutine (IEnumerator routine)
		{
			while (routine.MoveNext ()) {
			}
		}
	}

	public static class PlayerPrefs {

		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static string GetString (string key)
		{
			return prefs.TryGetValue (key, out object value) ? (string) value : string.Empty;
		}

		public static int GetInt (string key)
		{
			return prefs.TryGetValue (key, out object value) ? (int) value : 0;
		}

		public static void SetString (string key, string value)
		{
			Set (key, value);
		}

		public static void SetInt (string key, int value)
		{
			Set (key, value);
		}

		static void Set (string key, object value)
		{
			prefs [key] = value;
			Console.WriteLine ("PlayerPrefs " + key + " = " + value);
		}

		public static void DeleteAll ()
		{
			prefs.Clear ();
		}
	}

	public static class Debug {

		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogWarning (object message)
		{
			Console.WriteLine ("Warning: " + message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}
	}

	public static class Application {

		/// <summary>
		/// A fixed value; Unity gives the product name from the player settings.
		/// </summary>
		public static string productName { get { return "Example"; } }
	}

	public static class Screen {

		/// <summary>
		/// A fixed size; Unity reports the real screen's.
		/// </summary>
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
	}

	public enum TextureFormat { RGB24 }

	public enum TextAnchor { LowerCenter }

	public struct Rect {

		/// <summary>
		/// The arguments are dropped; Unity's Rect keeps them.
		/// </summary>
		public Rect (float x, float y, float width, float height)
		{
		}
	}

	public class Texture2D : Object {

		public int width { get; private set; }
		public int height { get; private set; }

		public Texture2D (int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		// Nothing is drawn here, so the screen reads as blank pixels.
		public void ReadPixels (Rect source, int destX, int destY)
		{
		}

		public void Apply ()
		{
		}
	}

	public class WaitForEndOfFrame {
	}

	public class DisallowMultipleComponent : Attribute {
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) { }
	}

	public class TooltipAttribute : Attribute {
		public TooltipAttribute (string tooltip) { }
	}

	public class SpaceAttribute : Attribute {
		public SpaceAttribute (float height) { }
	}

	public class TextAreaAttribute : Attribute {
	}
}
