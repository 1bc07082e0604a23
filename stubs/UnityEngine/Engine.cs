// Stand-in for Unity's engine services that the game's scripts call: Application, Input, Physics,
// PlayerPrefs, Debug, audio, the Android bridge and immediate-mode GUI. What a player would see or
// hear is one line through Debug.Log on standard output; there is no device, sound or screen.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Scene loading, links and quitting.
	/// </summary>
	public static class Application
	{
		/// <summary>
		/// Set by Quit; the host stops when it is true.
		/// </summary>
		public static bool hasQuit;

		public static RuntimePlatform platform { get; set; }

		public static int loadedLevel
		{
			get { return SceneManager.loadedIndex; }
		}

		/// <summary>
		/// Loads the named scene, case aside, at the end of the frame; an unknown name logs an error.
		/// </summary>
		public static void LoadLevel(string name)
		{
			int index = SceneManager.IndexOf(name);
			if (index >= 0)
			{
				LoadLevel(index);
			}
		}

		public static void LoadLevel(int index)
		{
			SceneManager.pending = index;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Open URL " + url);
		}

		public static void Quit()
		{
			Debug.Log("Application quit");
			hasQuit = true;
		}
	}

	/// <summary>
	/// The host's click, true for one frame, or key press, down for one frame and up in the next.
	/// </summary>
	public static class Input
	{
		static bool clicked;
		static KeyCode pressed;
		static KeyCode released;

		public static Vector3 mousePosition { get; private set; }

		/// <summary>
		/// For the host: the left button goes down at a screen point in the next frame.
		/// </summary>
		public static void Click(Vector3 point)
		{
			mousePosition = point;
			clicked = true;
		}

		/// <summary>
		/// For the host: the key is down in the next frame, and comes up in the frame after it.
		/// </summary>
		public static void Press(KeyCode key)
		{
			pressed = key;
		}

		internal static void Release()
		{
			clicked = false;
			released = pressed;
			pressed = KeyCode.None;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return clicked && button == 0;
		}

		public static bool GetKey(KeyCode key)
		{
			return key == pressed;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return key == released;
		}
	}

	/// <summary>
	/// Ray casts against the loaded scene's boxes.
	/// </summary>
	public static class Physics
	{
		/// <summary>
		/// The nearest box of an active object that the ray meets. Rays come from
		/// Camera.ScreenPointToRay and run along +z: a box is met where it covers the ray's x and y
		/// and does not lie wholly behind its origin.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject obj in SceneManager.objects.Where(o => o.activeInHierarchy))
			{
				foreach (BoxCollider box in obj.GetComponents<BoxCollider>())
				{
					Vector3 position = obj.transform.position;
					float x = position.x + box.center.x, y = position.y + box.center.y, z = position.z + box.center.z;
					float distance = z - box.size.z / 2 - ray.origin.z;
					if (Math.Abs(ray.origin.x - x) <= box.size.x / 2 && Math.Abs(ray.origin.y - y) <= box.size.y / 2
						&& distance + box.size.z >= 0 && distance < nearest)
					{
						nearest = distance;
						hitInfo.collider = box;
					}
				}
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>
	/// Saved values, kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	/// <summary>
	/// Writes to standard output.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	/// <summary>
	/// A sound, known here by its name alone.
	/// </summary>
	public class AudioClip : Object
	{
	}

	/// <summary>
	/// Plays clips: each play is one line.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public bool loop { get; set; }

		public bool playOnAwake { get; set; }

		public AudioRolloffMode rolloffMode { get; set; }

		public void Play()
		{
			Debug.Log("Audio: play " + clip.name + (loop ? " looping" : ""));
		}

		public void PlayDelayed(float delay)
		{
			Debug.Log("Audio: play " + clip.name + " in " + delay + " s");
		}

		public void PlayOneShot(AudioClip sound)
		{
			Debug.Log("Audio: play once " + sound.name);
		}
	}

	/// <summary>
	/// A Java object on Android, reached by its path: each call is one line.
	/// </summary>
	public class AndroidJavaObject
	{
		protected readonly string path;

		public AndroidJavaObject(string path)
		{
			this.path = path;
		}

		public void Call(string methodName, params object[] args)
		{
			Debug.Log("Android: " + path + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	/// <summary>
	/// A Java class on Android; a static call that returns an object returns a bridge to it.
	/// </summary>
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			object result = typeof(T) == typeof(AndroidJavaObject) ? new AndroidJavaObject(path + "." + methodName + "()") : null;
			return (T)result;
		}
	}

	/// <summary>
	/// Immediate-mode GUI: the labels that the last frame drew.
	/// </summary>
	public static class GUI
	{
		/// <summary>
		/// The texts that the last frame's OnGUI calls drew, for the host to show.
		/// </summary>
		public static readonly List<string> labels = new List<string>();

		public static GUISkin skin { get; set; } = new GUISkin();

		public static void Label(Rect position, string text)
		{
			labels.Add(text);
		}
	}

	/// <summary>
	/// The styles that GUI draws with.
	/// </summary>
	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	/// <summary>
	/// How a label looks.
	/// </summary>
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
		public int fontSize;
	}

	/// <summary>
	/// A style's colours.
	/// </summary>
	public class GUIStyleState
	{
		public Color textColor;
	}
}
