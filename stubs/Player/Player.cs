// Stand-in of the Unity player: loads a scene, runs frames of 1/60 s and feeds the input that a
// person would give, one command a line. Main and the tests share this class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Player
{
	/// <summary>
	/// Every frame advances by this fixed step, unlike Unity, where Time.deltaTime varies from
	/// frame to frame. The wait command turns seconds into a rounded count of these frames, so
	/// "wait 0.5" runs 0.5 / (1/60) = 30 frames.
	/// </summary>
	public const float FrameTime = 1f / 60f;

	readonly TextWriter output;
	readonly HashSet<GameObject> pressed = new HashSet<GameObject>();
	int shownLoads, shownErrors;

	/// <summary>A new start of the player: an empty scene, preferences from the file (none: kept in memory).</summary>
	public Player(TextWriter output, TextWriter log = null, string prefsFile = null, RuntimePlatform platform = RuntimePlatform.LinuxPlayer)
	{
		this.output = output;
		Engine.Reset();
		Engine.Output = output;
		Engine.Log = log ?? Console.Error;
		Engine.SceneBuilder = Scenes.Build;
		PlayerPrefs.UseFile(prefsFile);
		Application.platform = platform;
		Scenes.RegisterAssets();
	}

	public static int Main(string[] args)
	{
		string scene = "Main_Menu";
		var platform = RuntimePlatform.LinuxPlayer;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--platform" && i + 1 < args.Length) platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[++i]);
			else scene = args[i];
		}
		string prefs = Environment.GetEnvironmentVariable("PLAYER_PREFS");
		var player = new Player(Console.Out, Console.Error, string.IsNullOrEmpty(prefs) ? "playerprefs.txt" : prefs, platform);
		if (!player.Load(scene)) return 1;
		string line;
		while (!player.Quit && (line = Console.In.ReadLine()) != null) player.Execute(line);
		return 0;
	}

	public bool Quit { get; private set; }

	public bool Load(string scene)
	{
		if (!Engine.LoadScene(scene)) { output.WriteLine("no scene " + scene); return false; }
		Report();
		return true;
	}

	/// <summary>Runs each command in turn.</summary>
	public void Run(params string[] commands)
	{
		foreach (string command in commands) if (!Quit) Execute(command);
	}

	/// <summary>The object at this path from a root, active or not.</summary>
	public GameObject Find(string path) { return SceneTable.Find(path); }

	public void Execute(string line)
	{
		List<string> words = Split(line);
		if (words.Count == 0 || words[0].StartsWith("#")) return;
		try { Command(words[0], words.Skip(1).ToArray()); }
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			output.WriteLine(words[0] + ": " + e.Message);
		}
		Report();
	}

	void Command(string verb, string[] a)
	{
		switch (verb)
		{
			case "wait":
				int frames = (int)Math.Round(Number(a[0]) / FrameTime);
				for (int i = 0; i < frames && !Engine.QuitRequested; i++) Frame();
				output.WriteLine("waited " + a[0] + " s");
				break;
			case "click": ClickCommand(a[0]); break;
			case "press": Press(Active(a[0]), null); break;
			case "release": Release(Active(a[0])); break;
			case "drag":
				GameObject dragged = Active(a[0]);
				var data = new PointerEventData { position = new Vector2(Number(a[1]), Number(a[2])) };
				if (!pressed.Contains(dragged)) Press(dragged, data);
				foreach (IDragHandler handler in dragged.GetComponents<IDragHandler>()) handler.OnDrag(data);
				Wire dragWire = dragged.GetComponent<Wire>();
				if (dragWire != null && dragWire.drag != null) dragWire.drag(data.position);
				output.WriteLine("dragged " + a[0] + " to " + a[1] + " " + a[2]);
				break;
			case "key":
				Engine.PressKey(a[0]);
				Frame();
				output.WriteLine("key " + a[0]);
				break;
			case "trigger": Contact(a, "OnTriggerEnter2D"); break;
			case "stay": Contact(a, "OnTriggerStay2D"); break;
			case "exit": Contact(a, "OnTriggerExit2D"); break;
			case "collide": Contact(a, "OnCollisionEnter2D"); break;
			case "move":
				Existing(a[0]).transform.position = new Vector3(Number(a[1]), Number(a[2]), Existing(a[0]).transform.position.z);
				output.WriteLine("moved " + a[0] + " to " + a[1] + " " + a[2]);
				break;
			case "show": Show(a.Length > 0 ? a[0] : null); break;
			case "get": output.WriteLine(a[0] + " " + a[1] + " = " + Format(Get(Existing(a[0]), a[1]))); break;
			case "prefs":
				foreach (var kv in PlayerPrefs.All()) output.WriteLine(kv.Key + " = " + kv.Value);
				break;
			case "pause":
			case "resume":
				// In Unity the platform raises OnApplicationPause when the app loses or regains
				// focus. Here it is sent to every object only when the pause or resume command is
				// given.
				Engine.SendToAll("OnApplicationPause", verb == "pause");
				output.WriteLine(verb == "pause" ? "application paused" : "application resumed");
				break;
			case "quit": Quit = true; output.WriteLine("quit"); break;
			default: output.WriteLine("unknown command " + verb); break;
		}
	}

	void Frame()
	{
		Engine.Step(FrameTime);
		Report();
	}

	/// <summary>Says when a scene has loaded, when the scripts raised exceptions, and when the game quit.</summary>
	void Report()
	{
		if (Engine.Loads != shownLoads)
		{
			shownLoads = Engine.Loads;
			output.WriteLine("scene " + Application.loadedLevelName + " loaded");
		}
		if (Engine.Errors != shownErrors)
		{
			output.WriteLine((Engine.Errors - shownErrors) + " exception(s) in the scripts (see the log)");
			shownErrors = Engine.Errors;
		}
		if (Engine.QuitRequested && !Quit) { Quit = true; output.WriteLine("the game quit"); }
	}

	GameObject Existing(string path)
	{
		GameObject go = Find(path);
		if (go == null) throw new ArgumentException("no object " + path);
		return go;
	}

	GameObject Active(string path)
	{
		GameObject go = Existing(path);
		if (!go.activeInHierarchy) throw new ArgumentException(path + " is not active");
		return go;
	}

	void ClickCommand(string path)
	{
		GameObject go = Active(path);
		Button button = go.GetComponent<Button>();
		if (button == null) throw new ArgumentException(path + " is not a button");
		if (!button.interactable) throw new ArgumentException(path + " is not interactable");
		Wire wire = go.GetComponent<Wire>();
		// A tap in Unity invokes the Button's onClick listeners. Here a click runs only the Wire's
		// click action, after the checks that the object is active, has a Button and is
		// interactable, so a button with no Wire click does nothing but print "clicked".
		if (wire != null && wire.click != null) wire.click();
		output.WriteLine("clicked " + path);
	}

	void Press(GameObject go, PointerEventData data)
	{
		data = data ?? new PointerEventData { position = go.transform.position };
		pressed.Add(go);
		foreach (IPointerDownHandler handler in go.GetComponents<IPointerDownHandler>()) handler.OnPointerDown(data);
		Wire wire = go.GetComponent<Wire>();
		if (wire != null && wire.down != null) wire.down();
		output.WriteLine("pressed " + go.transform.Path());
	}

	void Release(GameObject go)
	{
		var data = new PointerEventData { position = go.transform.position };
		pressed.Remove(go);
		foreach (IPointerUpHandler handler in go.GetComponents<IPointerUpHandler>()) handler.OnPointerUp(data);
		Wire wire = go.GetComponent<Wire>();
		if (wire != null && wire.up != null) wire.up();
		output.WriteLine("released " + go.transform.Path());
	}

	void Contact(string[] a, string message)
	{
		GameObject target = Active(a[0]), other = Existing(a[1]);
		object argument;
		// Unlike Unity, where physics raises these messages from real contacts, the message is
		// sent straight to the target. For a trigger message the argument is the other object's
		// Collider2D, and one is added to that object if it has none, so the object keeps a new
		// collider afterwards.
		if (message == "OnCollisionEnter2D") argument = new Collision2D(other);
		else argument = other.GetComponent<Collider2D>() ?? other.AddComponent<Collider2D>();
		Engine.SendMessage(target, message, argument);
		output.WriteLine(message + " sent to " + a[0] + " about " + a[1]);
	}

	// ---- show and get ----

	void Show(string path)
	{
		IEnumerable<GameObject> roots = path == null
			? Engine.SceneObjects().Where(o => o.transform.parent == null)
			: new[] { Existing(path) };
		foreach (GameObject root in roots)
		{
			if (!root.activeInHierarchy) { output.WriteLine(root.transform.Path() + " is not active"); continue; }
			ShowTree(root);
		}
	}

	void ShowTree(GameObject go)
	{
		if (!go.activeSelf) return;
		output.WriteLine(Describe(go));
		foreach (Transform child in go.transform.children.ToList()) ShowTree(child.gameObject);
	}

	static string Describe(GameObject go)
	{
		var text = new StringBuilder(go.transform.Path());
		text.Append(" at " + go.transform.position);
		if (go.transform.localScale.x != 1 || go.transform.localScale.y != 1) text.Append(" scale " + go.transform.localScale);
		foreach (Component c in go.components.Skip(1))
		{
			if (c is Text t) text.Append(" Text \"" + t.text + "\" " + t.color);
			else if (c is Image image)
				text.Append(" Image" + (image.sprite != null ? " " + image.sprite.name : "") + (image.enabled ? "" : " (hidden)")
					+ (image.color.Equals(Color.white) ? "" : " " + image.color));
			else if (c is Button b) text.Append(b.interactable ? " Button" : " Button (not interactable)");
			else if (c is SpriteRenderer sr) text.Append(" SpriteRenderer" + (sr.enabled ? "" : " (hidden)") + " " + sr.color);
			else if (!(c is Wire)) text.Append(" " + c.GetType().Name + (c is Behaviour bh && !bh.enabled ? " (disabled)" : ""));
		}
		return text.ToString();
	}

	/// <summary>A member chain read from a component named by its type, e.g. "game_script.jointcount".</summary>
	public static object Get(GameObject go, string chain)
	{
		string[] names = chain.Split('.');
		object value = names[0] == "GameObject" ? (object)go
			: go.components.FirstOrDefault(c => IsNamed(c.GetType(), names[0]));
		if (value == null) throw new ArgumentException(go.name + " has no " + names[0]);
		foreach (string name in names.Skip(1))
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			Type type = value.GetType();
			PropertyInfo property = type.GetProperty(name, flags);
			FieldInfo field = property == null ? type.GetField(name, flags) : null;
			if (property == null && field == null) throw new ArgumentException(type.Name + " has no member " + name);
			value = property != null ? property.GetValue(value) : field.GetValue(value);
			if (value == null) return null;
		}
		return value;
	}

	static bool IsNamed(Type type, string name)
	{
		for (; type != null; type = type.BaseType) if (type.Name == name) return true;
		return false;
	}

	static string Format(object value)
	{
		if (value is UnityEngine.Object o) return o == null ? "null" : o.name;
		if (value is float f) return f.ToString("0.###", CultureInfo.InvariantCulture);
		if (value is Array array) return "[" + string.Join(", ", array.Cast<object>().Select(Format)) + "]";
		return value == null ? "null" : value.ToString();
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static List<string> Split(string line)
	{
		var words = new List<string>();
		var word = new StringBuilder();
		bool quoted = false, any = false;
		foreach (char c in line + " ")
		{
			if (c == '"') { quoted = !quoted; any = true; }
			else if (char.IsWhiteSpace(c) && !quoted)
			{
				if (any) words.Add(word.ToString());
				word.Clear();
				any = false;
			}
			else { word.Append(c); any = true; }
		}
		return words;
	}
}
