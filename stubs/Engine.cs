// Stand-in for the Unity engine's player loop and scene loading: not part of Unity's API but the
// host's side of the engine stand-in, which the example and the tests drive frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Scene builders by level name: loading a level empties the scene and runs its builder.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		/// <summary>The objects of the running scene, children included.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		/// <summary>The clips that started, in order.</summary>
		public static readonly List<AudioClip> played = new List<AudioClip>();
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quit;
		internal static string pendingLevel;
		internal static double clock;
		internal static readonly List<GameObject> destroyed = new List<GameObject>();

		/// <summary>Empties the scene, the builders, PlayerPrefs and all that the host sees.</summary>
		public static void Reset()
		{
			scenes.Clear();
			scene.Clear();
			played.Clear();
			openedURLs.Clear();
			destroyed.Clear();
			quit = false;
			pendingLevel = null;
			Application.loadedLevelName = null;
			PlayerPrefs.DeleteAll();
			Input.held.Clear();
			Input.previous.Clear();
		}

		public static void Load(string level)
		{
			scene.Clear();
			destroyed.Clear();
			pendingLevel = null;
			Application.loadedLevelName = level;
			scenes[level]();
		}

		/// <summary>Keeps the object and its children out of the scene, as a prefab: they never run.</summary>
		public static GameObject Prefab(GameObject original)
		{
			Remove(original);
			return original;
		}

		/// <summary>Runs one frame with this input and gives the level that it loaded, or null.</summary>
		public static string Frame(float deltaTime, Touch[] touches, params KeyCode[] keys)
		{
			Time.deltaTime = deltaTime;
			clock += deltaTime;
			Input.touches = touches;
			Input.previous = Input.held;
			Input.held = new HashSet<KeyCode>(keys);
			List<GameObject> running = scene.Where(o => o.active).ToList();
			List<MonoBehaviour> scripts = running.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started))
			{
				script.started = true;
				if (script.Call("Start") is IEnumerator routine)
				{
					script.Resume(routine);
				}
			}
			scripts.ForEach(s => s.Call("Update"));
			scripts.ForEach(s => s.StepCoroutines());
			running.SelectMany(o => o.components.OfType<Animator>()).ToList().ForEach(a => a.Step());
			scripts.ForEach(s => s.Call("OnGUI"));
			destroyed.ForEach(Remove);
			destroyed.Clear();
			string level = pendingLevel;
			if (level != null)
			{
				Load(level);
			}
			return level;
		}

		private static void Remove(GameObject gameObject)
		{
			scene.Remove(gameObject);
			gameObject.transform.children.ForEach(c => Remove(c.gameObject));
		}
	}
}
