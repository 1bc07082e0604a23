using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The console host: it does Unity's part for the game's scripts, and no more. It adds the scenes in
/// build order with the objects and inspector values that their scripts read, loads "Menu", then
/// runs a player's typed commands (load, click, press, call, wait, set, look) until input ends or
/// the game quits.
/// </summary>
public class Host
{
	static Host()
	{
		SceneManager.AddScene("Menu", Menu);
		SceneManager.AddScene("Regions", Regions);
		SceneManager.AddScene("Main", () => Level<GameManager4>("4", "Main", "GameOver"));
		SceneManager.AddScene("Main2", () => Level<GameManager2>("", "Main2", "GameOver2"));
		SceneManager.AddScene("Main3", () => Level<GameManager3>("", "Main3", "GameOver3"));
		SceneManager.AddScene("Main4", () => Level<GameManager4>("4", "Main4", "GameOver4"));
		SceneManager.AddScene("GameOver", GameOver<GameOverManager>);
		SceneManager.AddScene("GameOver2", GameOver<GameOverManager2>);
		SceneManager.AddScene("GameOver3", GameOver<GameOverManager3>);
		SceneManager.AddScene("GameOver4", GameOver<GameOverManager4>);
		SceneManager.AddScene("Panels", Panels);
	}

	/// <summary>
	/// Starts a run: nothing saved yet, the platform set, and "Menu" loaded.
	/// </summary>
	public Host(bool android)
	{
		PlayerPrefs.DeleteAll();
		Application.hasQuit = false;
		Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		Run("load Menu");
	}

	public static void Main(string[] args)
	{
		Host host = new Host(args.Contains("Android", StringComparer.OrdinalIgnoreCase));
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			host.Run(line);
		}
	}

	/// <summary>
	/// Runs one typed command; what is unknown is told in one line.
	/// </summary>
	public void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		string target = words.Length > 1 ? words[1] : "";
		string[] member = target.Split('.');
		float seconds;
		int value;
		KeyCode key;
		if (command == "load" && words.Length == 2)
		{
			int index = SceneManager.IndexOf(target);
			if (index >= 0)
			{
				SceneManager.LoadScene(index);
				SceneManager.Frame();
			}
		}
		else if (command == "click" && words.Length == 2)
		{
			Click(target);
		}
		else if (command == "press" && words.Length == 2 && Enum.TryParse(target, true, out key))
		{
			Input.Press(key);
			SceneManager.Frame();
			SceneManager.Frame();
		}
		else if (command == "call" && words.Length == 2 && member.Length == 2)
		{
			Call(member[0], member[1]);
		}
		else if (command == "wait" && words.Length == 2 && float.TryParse(target, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime) && !Application.hasQuit; frame++)
			{
				SceneManager.Frame();
			}
		}
		else if (command == "set" && words.Length == 3 && member.Length == 2 && int.TryParse(words[2], out value))
		{
			Set(member[0], member[1], value);
		}
		else if (command == "look" && words.Length == 1)
		{
			Look();
		}
		else if (line.Trim().Length > 0)
		{
			Console.WriteLine("Unknown command: " + line.Trim());
		}
	}

	/// <summary>
	/// Clicks, for one frame, at the screen point of the active object of that name.
	/// </summary>
	static void Click(string name)
	{
		GameObject obj = SceneManager.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		Camera camera = Camera.main;
		if (obj == null || camera == null)
		{
			Console.WriteLine("Nothing to click named " + name);
			return;
		}
		Vector3 position = obj.transform.position, eye = camera.transform.position;
		Input.Click(new Vector3(position.x - eye.x, position.y - eye.y, 0));
		SceneManager.Frame();
	}

	/// <summary>
	/// A UI button's On Click: the method of that name on that component of the scene, then a frame.
	/// </summary>
	static void Call(string className, string methodName)
	{
		Component script = Script(className);
		MethodInfo method = script == null ? null : script.GetType().GetMethod(methodName, Type.EmptyTypes);
		if (method == null)
		{
			Console.WriteLine("No " + className + "." + methodName + " in this scene");
			return;
		}
		method.Invoke(script, null);
		SceneManager.Frame();
	}

	/// <summary>
	/// Sets a public int of a game class, as the hunting scripts do: a static one, or else the one on
	/// the scene's component of that class.
	/// </summary>
	static void Set(string className, string fieldName, int value)
	{
		Type type = typeof(MainMenu).Assembly.GetType(className);
		FieldInfo field = type == null ? null : type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
		object owner = field == null || field.IsStatic ? null : Script(className);
		if (field == null || field.FieldType != typeof(int) || (!field.IsStatic && owner == null))
		{
			Console.WriteLine("No int " + className + "." + fieldName + " to set");
			return;
		}
		field.SetValue(owner, value);
	}

	static Component Script(string className)
	{
		return SceneManager.objects.SelectMany(o => o.GetComponents<Component>()).FirstOrDefault(c => c.GetType().Name == className);
	}

	/// <summary>
	/// Prints the scene, its active objects with their positions and UI texts, and the last labels.
	/// </summary>
	static void Look()
	{
		Console.WriteLine("Scene " + SceneManager.loadedName);
		foreach (GameObject obj in SceneManager.objects.Where(o => o.activeInHierarchy))
		{
			Text text = obj.GetComponent<Text>();
			Console.WriteLine(obj.name + " " + obj.transform.position + (text != null ? " \"" + text.text + "\"" : ""));
		}
		foreach (string label in GUI.labels)
		{
			Console.WriteLine("Label " + label);
		}
	}

	static void Menu()
	{
		MainMenu script = Clickable<MainMenu>("MainMenu");
		script.Buttons = new GameObject("Buttons");
		script.PlayButton = Button("PlayButton", 0, 200, script.Buttons);
		script.Playme = Button("Playme", -300, 100, script.Buttons);
		script.Playme2 = Button("Playme2", -100, 100, script.Buttons);
		script.Playme3 = Button("Playme3", 100, 100, script.Buttons);
		script.Playme4 = Button("Playme4", 300, 100, script.Buttons);
		script.MoreButton = Button("MoreButton", -300, 0, script.Buttons);
		script.POLICYButton = Button("POLICYButton", -100, 0, script.Buttons);
		script.FeedbackButton = Button("FeedbackButton", 100, 0, script.Buttons);
		script.XButton = Button("XButton", 300, 0, script.Buttons);
		script.Dialog_exit = new GameObject("Dialog_exit");
		Button("Exit_Yes", -100, -100, script.Dialog_exit);
		Button("Exit_No", 100, -100, script.Dialog_exit);
		script.Dialog_exit.SetActive(false);
	}

	static void Regions()
	{
		Regions script = Clickable<Regions>("Regions");
		script.Main = Button("Main", -300, 100, null);
		script.Main2 = Button("Main2", -100, 100, null);
		script.Main3 = Button("Main3", 100, 100, null);
		script.Main4 = Button("Main4", 300, 100, null);
		script.XButton = Button("XButton", 300, 0, null);
		script.ClearPrefs = Button("ClearPrefs", -300, 0, null);
	}

	/// <summary>
	/// A level scene: its manager, whose field names end in the suffix, with Spawner and Player, the
	/// level's own scene to load on a win and its game-over scene; and backspace.
	/// </summary>
	static void Level<T>(string suffix, string winLevel, string gameOver) where T : MonoBehaviour, new()
	{
		T manager = new GameObject("GameManager").AddComponent<T>();
		Wire(manager, "Spawner", new GameObject("Spawner"));
		Wire(manager, "Player", new GameObject("Player"));
		Wire(manager, "winlevel" + suffix, winLevel);
		Wire(manager, "gameover" + suffix, gameOver);
		new GameObject("backspace").AddComponent<backspace>();
	}

	static void GameOver<T>() where T : MonoBehaviour, new()
	{
		T manager = new GameObject("GameOverManager").AddComponent<T>();
		Wire(manager, "ScoreText", new GameObject("ScoreText").AddComponent<Text>());
	}

	static void Panels()
	{
		MenuManager manager = new GameObject("MenuManager").AddComponent<MenuManager>();
		manager.StartPanel = new GameObject("StartPanel").AddComponent<Image>();
		manager.QuestionPanel = new GameObject("QuestionPanel").AddComponent<Image>();
		manager.QuestionPanel.enabled = false;
		manager.QuestionPanel.active = false;
	}

	/// <summary>
	/// Sets an inspector field by its name, as Unity does when it loads a scene.
	/// </summary>
	static void Wire(object script, string field, object value)
	{
		script.GetType().GetField(field).SetValue(script, value);
	}

	/// <summary>
	/// A scene whose objects are clicked: a camera, and the script with Mybutton beside it and blank
	/// placeholder clips for its music and click sound.
	/// </summary>
	static T Clickable<T>(string name) where T : MonoBehaviour, new()
	{
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		GameObject obj = new GameObject(name);
		obj.AddComponent<Mybutton>();
		T script = obj.AddComponent<T>();
		Wire(script, "sound_touch", new AudioClip { name = "sound_touch" });
		Wire(script, "Menubackground", new AudioClip { name = "Menubackground" });
		return script;
	}

	/// <summary>
	/// A clickable object: a box at its own screen point, under the parent if one is given.
	/// </summary>
	static GameObject Button(string name, float x, float y, GameObject parent)
	{
		GameObject button = new GameObject(name);
		button.transform.position = new Vector3(x, y, 0);
		button.AddComponent<BoxCollider>().size = new Vector3(150, 80, 1);
		if (parent != null)
		{
			button.transform.parent = parent.transform;
		}
		return button;
	}
}
