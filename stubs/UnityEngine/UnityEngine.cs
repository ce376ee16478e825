// Stand-in for the Unity engine, which is not rebuilt here: only the members that LevelController
// and the example (which does the engine's part) call. GUI draws by printing to the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		// Takes a GameObject out of the scene.
		public static void Destroy (Object obj)
		{
			GameObject.scene.Remove (obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		// The objects of the loaded scene.
		internal static List<GameObject> scene = new List<GameObject> ();
		List<Component> components = new List<Component> ();
		public string name;
		public bool active = true;
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			scene.Add (this);
		}

		public static GameObject Find (string name)
		{
			return scene.Find (o => o.name == name);
		}

		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		// Calls the method of that name, private or not, on each component, as the engine calls Awake, Update and OnGUI.
		public void SendMessage (string methodName)
		{
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, null, null);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	// Enumerates its direct children.
	public class Transform : Component, IEnumerable
	{
		List<Transform> children = new List<Transform> ();

		public string name { get { return gameObject.name; } }
		public int childCount { get { return children.Count; } }

		public void SetParent (Transform parent)
		{
			parent.children.Add (this);
		}

		public IEnumerator GetEnumerator ()
		{
			return children.GetEnumerator ();
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum SystemLanguage { Unknown, English, Turkish }

	public static class Application
	{
		// The scene loaded last: 0, the menu, until LoadLevel asks for another.
		public static int loadedLevel;

		// The machine's language, from the current UI culture.
		public static SystemLanguage systemLanguage {
			get {
				SystemLanguage language;
				string name = CultureInfo.GetCultureInfo (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).EnglishName;
				return Enum.TryParse (name, out language) ? language : SystemLanguage.Unknown;
			}
		}

		// Empties the scene for the one asked for.
		public static void LoadLevel (int index)
		{
			loadedLevel = index;
			GameObject.scene.Clear ();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		// The key pressed in this frame, set by the engine's part for each frame.
		public static KeyCode keyDown;

		public static bool GetKeyDown (KeyCode key)
		{
			return key == keyDown;
		}
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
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

		public override string ToString ()
		{
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	public struct Color
	{
		public float r, g, b;

		public Color (float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static Color yellow { get { return new Color (1, 1, 0); } }
		public static Color green { get { return new Color (0, 1, 0); } }
		public static Color white { get { return new Color (1, 1, 1); } }
	}

	public enum TextAnchor { MiddleCenter }

	public class Font
	{
	}

	public class GUIText : Component
	{
		public string text;
	}

	public struct GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public float fixedHeight;
		public Font font;
		public GUIStyleState normal, hover;
		public TextAnchor alignment;

		public GUIStyle ()
		{
		}

		public GUIStyle (GUIStyle other)
		{
			fontSize = other.fontSize;
			fixedHeight = other.fixedHeight;
			font = other.font;
			normal = other.normal;
			hover = other.hover;
			alignment = other.alignment;
		}
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle (), box = new GUIStyle (), label = new GUIStyle ();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin ();
		// A click in this frame, on the button drawn; set by the engine's part for each frame.
		public static bool click;

		public static void Box (Rect position, string text, GUIStyle style)
		{
			Console.WriteLine ("Box " + position + " " + text);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Console.WriteLine ("Label " + position + " " + text);
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Console.WriteLine ("Button " + position + " " + text);
			return click;
		}
	}
}
