// Stand-in for Unity's scene handling and player loop: the host adds scenes in build order, each a name
// and the code that creates its objects, and runs frames; the loaded scene's scripts get their messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// The scenes in build order, the loaded scene's objects, and the frame loop.
	/// </summary>
	public static class SceneManager
	{
		static readonly List<string> names = new List<string>();
		static readonly List<Action> creators = new List<Action>();
		internal static int pending = -1;

		/// <summary>
		/// The loaded scene's objects, in the order they were made.
		/// </summary>
		public static List<GameObject> objects { get; private set; } = new List<GameObject>();

		public static int loadedIndex { get; private set; } = -1;

		public static string loadedName
		{
			get { return names[loadedIndex]; }
		}

		/// <summary>
		/// Adds a scene at the end of the build order.
		/// </summary>
		public static void AddScene(string name, Action create)
		{
			names.Add(name);
			creators.Add(create);
		}

		/// <summary>
		/// The build index of the named scene, case aside, or -1 after logging an error.
		/// </summary>
		public static int IndexOf(string name)
		{
			int index = names.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0)
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			}
			return index;
		}

		/// <summary>
		/// Destroys the loaded scene's objects, creates the scene's own now, and starts its scripts, as
		/// Unity does before the scene's first update.
		/// </summary>
		public static void LoadScene(int index)
		{
			objects = new List<GameObject>();
			GUI.labels.Clear();
			loadedIndex = index;
			pending = -1;
			Debug.Log("Loaded scene " + names[index]);
			creators[index]();
			Start(Scripts());
		}

		/// <summary>
		/// One frame: Start for each running script that has not had it, then FixedUpdate once for each
		/// fixed step that the frame's time holds (one, unless the frame was slow), Update and OnGUI,
		/// each only while the script is enabled and its object active; then the input is released and
		/// a scene that was asked for is loaded.
		/// </summary>
		public static void Frame(int fixedSteps = 1)
		{
			List<MonoBehaviour> scripts = Scripts();
			Start(scripts);
			for (int step = 0; step < fixedSteps; step++)
			{
				Send(scripts, "FixedUpdate");
			}
			Send(scripts, "Update");
			GUI.labels.Clear();
			Send(scripts, "OnGUI");
			Input.Release();
			if (pending >= 0)
			{
				LoadScene(pending);
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
		}

		static void Start(List<MonoBehaviour> scripts)
		{
			foreach (MonoBehaviour script in scripts.Where(s => !s.started && Runs(s)))
			{
				script.started = true;
				Send(script, "Start");
			}
		}

		/// <summary>
		/// Sends the message to each started script that is enabled and whose object is active now.
		/// </summary>
		static void Send(List<MonoBehaviour> scripts, string message)
		{
			foreach (MonoBehaviour script in scripts.Where(s => s.started && Runs(s)))
			{
				Send(script, message);
			}
		}

		static bool Runs(MonoBehaviour script)
		{
			return script.enabled && script.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Calls the script's method of that name, private or on a base class too. As in Unity, an
		/// exception is logged and the frame goes on.
		/// </summary>
		static void Send(MonoBehaviour script, string message)
		{
			for (Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
				{
					try
					{
						method.Invoke(script, null);
					}
					catch (TargetInvocationException e)
					{
						Debug.LogError(e.InnerException);
					}
					return;
				}
			}
		}
	}
}
