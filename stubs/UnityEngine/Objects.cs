// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component and the components the
// game's scripts use): the members they call, plus what the example host needs. No engine runs behind it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Base of what a scene holds. As in Unity, an object converts to bool: false when it is null.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null);
		}
	}

	/// <summary>
	/// A scene object: a name, a transform and its components. A new one joins the loaded scene.
	/// </summary>
	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}
	}

	/// <summary>
	/// A part of a game object; its name is the object's.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		/// <summary>
		/// Unity's old property: whether the game object is active, and setting it.
		/// </summary>
		public bool active
		{
			get { return gameObject.activeSelf; }
			set { gameObject.SetActive(value); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// Where an object is, in world units, and the parent whose activity it shares.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Transform parent { get; set; }
	}

	/// <summary>
	/// A component that can be turned off.
	/// </summary>
	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	/// <summary>
	/// A script: the frame loop in SceneManager calls its Start, FixedUpdate, Update and OnGUI.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	/// <summary>
	/// A camera that looks along +z; a screen point is one world unit a pixel from its position.
	/// </summary>
	public class Camera : Behaviour
	{
		/// <summary>
		/// The loaded scene's first enabled camera on an active object.
		/// </summary>
		public static Camera main
		{
			get
			{
				return SceneManager.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>())
					.FirstOrDefault(c => c != null && c.enabled);
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = transform.position;
			return new Ray(new Vector3(origin.x + position.x, origin.y + position.y, origin.z), new Vector3(0, 0, 1));
		}
	}

	/// <summary>
	/// What a ray can hit.
	/// </summary>
	public class Collider : Component
	{
	}

	/// <summary>
	/// A box around the object's position, moved by center, of the given size.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }

		public Vector3 size { get; set; }
	}
}
