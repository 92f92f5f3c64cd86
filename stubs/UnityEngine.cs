// Stand-in for the Unity engine's scripting API (namespace UnityEngine): only the members that the
// scripts in src/ call, plus what a host needs to build scenes and see their effects. It renders
// nothing: textures and clips are named blanks, sound is a list of the clips that started, and GUI
// rectangles and touch points share one screen coordinate system. Engine.cs holds the frame loop.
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

		/// <summary>
		/// Copies a GameObject with its components (field values copied) and children into the running
		/// scene. A copied field that points at an object or component inside the original points at
		/// its copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<object, object> copies = new Dictionary<object, object>();
			GameObject copy = ((GameObject)original).Copy(null, copies);
			copy.transform.position = position;
			foreach (Component made in copies.Values.OfType<Component>())
			{
				foreach (FieldInfo field in Fields(made.GetType()))
				{
					object value = field.GetValue(made);
					if (value != null && copies.TryGetValue(value, out object mapped))
					{
						field.SetValue(made, mapped);
					}
				}
			}
			return copy;
		}

		/// <summary>The object leaves the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add((GameObject)obj);
		}

		internal static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (; type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					yield return field;
				}
			}
		}
	}

	public class GameObject : Object
	{
		public bool active = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		/// <summary>A new object joins the running scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		/// <summary>Calls the named method with the value on each script of the object.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				script.Call(methodName, value);
			}
		}

		internal GameObject Copy(Transform parent, Dictionary<object, object> copies)
		{
			GameObject copy = new GameObject(name) { active = active };
			copies[this] = copy;
			copy.transform.position = transform.position;
			copy.transform.localScale = transform.localScale;
			copy.transform.parent = parent;
			foreach (Component component in components)
			{
				Component made = (Component)Activator.CreateInstance(component.GetType());
				made.gameObject = copy;
				foreach (FieldInfo field in Fields(component.GetType()))
				{
					field.SetValue(made, field.GetValue(component));
				}
				copy.components.Add(made);
				copies[component] = made;
			}
			foreach (Transform child in transform.children.ToList())
			{
				child.gameObject.Copy(copy.transform, copies);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public GUITexture guiTexture
		{
			get { return gameObject.GetComponent<GUITexture>(); }
		}

		public GUIText guiText
		{
			get { return gameObject.GetComponent<GUIText>(); }
		}

		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	/// <summary>
	/// Scripts declare Start, Update, OnGUI and OnCollisionEnter themselves; the frame loop finds and
	/// calls them by name.
	/// </summary>
	public class MonoBehaviour : Component
	{
		internal bool started;
		private readonly List<KeyValuePair<IEnumerator, double>> routines = new List<KeyValuePair<IEnumerator, double>>();

		internal object Call(string method, params object[] args)
		{
			MethodInfo found = GetType().GetMethods().FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
			return found?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>Runs the coroutine to its first yield; a WaitForSeconds resumes it that much later.</summary>
		internal void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add(new KeyValuePair<IEnumerator, double>(routine, Engine.clock + (wait == null ? 0 : wait.seconds)));
			}
		}

		internal void StepCoroutines()
		{
			foreach (KeyValuePair<IEnumerator, double> routine in routines.ToList())
			{
				// The margin absorbs the rounding of the summed frame times.
				if (Engine.clock >= routine.Value - 1e-4)
				{
					routines.Remove(routine);
					Resume(routine.Key);
				}
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion();
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public class Texture : Object
	{
		public Texture(string name)
		{
			this.name = name;
		}
	}

	public class Texture2D : Texture
	{
		public Texture2D(string name) : base(name)
		{
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class GUITexture : Component
	{
		public Texture texture;
		/// <summary>The image's rectangle on the screen, set by the host.</summary>
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		/// <summary>Starts the clip: the host sees it in Engine.played.</summary>
		public void Play()
		{
			Engine.played.Add(clip);
		}
	}

	/// <summary>
	/// Bool parameters and a current state. The host gives the controller: after each frame's
	/// Updates the state becomes that of the first transition whose parameter is true, else the
	/// first state.
	/// </summary>
	public class Animator : Component
	{
		public string firstState;
		public (string parameter, string state)[] transitions = new (string, string)[0];
		private string state;
		private readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public bool GetBool(string name)
		{
			return parameters.TryGetValue(name, out bool value) && value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo(state ?? firstState);
		}

		internal void Step()
		{
			state = transitions.Where(t => GetBool(t.parameter)).Select(t => t.state).FirstOrDefault() ?? firstState;
		}
	}

	public struct AnimatorStateInfo
	{
		private readonly string state;

		public AnimatorStateInfo(string state)
		{
			this.state = state;
		}

		public bool IsName(string name)
		{
			return name == state;
		}
	}

	public class Collision
	{
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum TouchPhase
	{
		Began,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;

		public Touch(Vector2 position, TouchPhase phase)
		{
			this.position = position;
			this.phase = phase;
		}
	}

	public enum KeyCode
	{
		Space,
		Z,
		Escape
	}

	/// <summary>The frame's touches and keys, set by Engine.Frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> previous = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		/// <summary>True on the frame that the key goes down only.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return held.Contains(key) && !previous.Contains(key);
		}
	}

	public static class GUI
	{
		/// <summary>True on the frame that a touch ends inside the rectangle.</summary>
		public static bool Button(Rect position, string text)
		{
			return Input.touches.Any(t => t.phase == TouchPhase.Ended && position.Contains(t.position));
		}
	}

	public static class Screen
	{
		public static int width;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Random
	{
		private static readonly System.Random generator = new System.Random();

		/// <summary>min to max - 1.</summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	/// <summary>Kept in memory for the run; unset keys read 0, 0 and the empty string.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) ? (int)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out object value) ? (float)value : 0f;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object value) ? (string)value : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The level replaces the running scene at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
		}

		/// <summary>No browser here: the host sees the link in Engine.openedURLs.</summary>
		public static void OpenURL(string url)
		{
			Engine.openedURLs.Add(url);
		}
	}

	public static class WWW
	{
		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s);
		}
	}
}
