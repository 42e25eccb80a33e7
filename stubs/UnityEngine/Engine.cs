// Stand-in of the Unity engine: the frame loop that the player drives. It holds the scene's
// objects, sends Unity's messages by reflection, runs coroutines, invokes and delayed destroys
// on scaled time, and hands scene switches to the player's scene builder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Player")]

namespace UnityEngine
{
	/// <summary>
	/// Runs the frame loop that the player drives in place of Unity's. Its lifecycle code sends
	/// only Awake, Start, FixedUpdate, Update and OnDestroy, so unlike Unity no LateUpdate,
	/// OnEnable or OnDisable reaches a behaviour unless the player sends it through SendMessage or
	/// SendToAll.
	/// </summary>
	public static class Engine
	{
		public const float FixedStep = 0.02f;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static readonly HashSet<string> keys = new HashSet<string>();
		static bool building;
		static double fixedTime;
		static string nextScene;
		static AsyncOperation nextLoad;

		/// <summary>Builds the named scene's objects; false when there is no such scene.</summary>
		public static Func<string, bool> SceneBuilder;

		/// <summary>The player's own answers (URLs, ads, Android calls).</summary>
		public static TextWriter Output = Console.Out;

		/// <summary>Unity's log: Debug.Log, LogError and print.</summary>
		public static TextWriter Log = Console.Error;

		public static int Frame { get; private set; }
		public static int Loads { get; private set; }
		public static int Errors { get; private set; }
		public static bool QuitRequested { get; internal set; }

		sealed class Invocation
		{
			public MonoBehaviour owner;
			public MethodInfo method;
			public double next;
			public float rate;
		}

		/// <summary>Empties the scene and the clocks, as a new start of the player does.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) DestroyNow(go, true);
			objects.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); assets.Clear(); keys.Clear();
			Time.time = 0; Time.realtime = 0; Time.timeScale = 1f; Time.deltaTime = 0;
			fixedTime = 0; Frame = 0; Loads = 0; Errors = 0; nextScene = null; nextLoad = null; QuitRequested = false;
			AudioListener.pause = false;
			Application.loadedLevelName = string.Empty;
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(o => !o.destroyed).ToList(); }

		public static void AddAsset(string path, Object asset)
		{
			if (asset is GameObject go) RemoveFromScene(go);
			assets[path] = asset;
		}

		internal static Object LoadAsset(string path)
		{
			Object asset;
			if (assets.TryGetValue(path, out asset)) return asset;
			// Each call makes a new Sprite, whereas Unity's Resources.Load hands back the same
			// loaded asset each time, so two loads of one path here never compare equal.
			if (path.StartsWith("Sprites/")) return new Sprite { name = path };
			return null;
		}

		static void RemoveFromScene(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) RemoveFromScene(child.gameObject);
		}

		// ---- scenes ----

		/// <summary>Switches to the scene now: objects not kept by DontDestroyOnLoad go, the new ones wake.</summary>
		public static bool LoadScene(string scene)
		{
			foreach (GameObject go in objects.ToList())
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go, true);
			destroys.RemoveAll(d => d.Key.destroyed);
			int first = objects.Count;
			building = true;
			bool built;
			try { built = SceneBuilder != null && SceneBuilder(scene); }
			finally { building = false; }
			if (!built) return false;
			Application.loadedLevelName = scene;
			Loads++;
			foreach (GameObject go in objects.Skip(first).ToList())
				if (go.transform.parent == null) Awaken(go);
			return true;
		}

		/// <summary>Runs the player's own set-up (prefabs, scene tables) without waking what it makes.</summary>
		public static void Building(Action build)
		{
			bool was = building;
			building = true;
			try { build(); }
			finally { building = was; }
		}

		internal static void RequestScene(string scene, AsyncOperation load)
		{
			nextScene = scene;
			nextLoad = load;
		}

		// ---- lifecycle ----

		internal static void Awake(MonoBehaviour mb)
		{
			if (building || mb.awoken) return;
			mb.awoken = true;
			Send(mb, "Awake");
		}

		/// <summary>Calls Awake on every behaviour of this active tree that has not had it.</summary>
		internal static void Awaken(GameObject go)
		{
			if (building || go.destroyed || !go.activeInHierarchy) return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) Awake(mb);
			foreach (Transform child in go.transform.children.ToList()) Awaken(child.gameObject);
		}

		/// <summary>Coroutines of an object that leaves the hierarchy stop, as in Unity.</summary>
		internal static void Deactivated(GameObject go)
		{
			coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			foreach (GameObject go in objects.ToList())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
					if (mb.enabled && mb.awoken && !mb.destroyed && go.activeInHierarchy) yield return mb;
			}
		}

		static void StartIfNeeded(MonoBehaviour mb)
		{
			if (mb.started) return;
			mb.started = true;
			object result = Send(mb, "Start");
			if (result is IEnumerator routine) StartCoroutine(mb, routine);
		}

		/// <summary>One frame of dt seconds: Start, FixedUpdate steps, Update, invokes, coroutines, destroys, scene switch.</summary>
		public static void Step(float dt)
		{
			Frame++;
			float scaled = dt * Time.timeScale;
			Time.realtime += dt;
			Time.time += scaled;
			foreach (MonoBehaviour mb in Running()) StartIfNeeded(mb);
			// Unity limits how far one frame advances time by Time.maximumDeltaTime. Here the loop
			// runs every 0.02-second step that the scaled dt covers, so a dt of 1 at timeScale 1
			// gives 50 FixedUpdate calls in one Step.
			while (fixedTime + FixedStep <= Time.time + 1e-6)
			{
				fixedTime += FixedStep;
				Time.deltaTime = FixedStep;
				foreach (MonoBehaviour mb in Running()) { StartIfNeeded(mb); Send(mb, "FixedUpdate"); }
			}
			Time.deltaTime = scaled;
			foreach (MonoBehaviour mb in Running()) { StartIfNeeded(mb); Send(mb, "Update"); }
			RunInvokes();
			RunCoroutines();
			keys.Clear();
			RunDestroys();
			if (nextScene != null && (nextLoad == null || nextLoad.allowSceneActivation))
			{
				string scene = nextScene;
				AsyncOperation load = nextLoad;
				nextScene = null;
				nextLoad = null;
				if (!LoadScene(scene)) Debug.LogError("Scene '" + scene + "' couldn't be loaded");
				if (load != null) load.isDone = true;
			}
		}

		/// <summary>Sends a Unity message to every active behaviour of the object (contacts, pause).</summary>
		public static void SendMessage(GameObject go, string message, params object[] args)
		{
			if (go == null || !go.activeInHierarchy) return;
			// Disabled behaviours are skipped here, whereas Unity also sends collision messages to
			// disabled MonoBehaviours.
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
				if (mb.enabled && mb.awoken) Send(mb, message, args);
		}

		public static void SendToAll(string message, params object[] args)
		{
			foreach (MonoBehaviour mb in Running()) Send(mb, message, args);
		}

		internal static object Send(MonoBehaviour mb, string message, params object[] args)
		{
			MethodInfo method = FindMessage(mb.GetType(), message, args.Length);
			if (method == null) return null;
			try { return method.Invoke(mb, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
			return null;
		}

		static void Report(Exception e)
		{
			Errors++;
			Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		/// <summary>A method of the behaviour's class or its bases, private ones included, as Unity finds them.</summary>
		internal static MethodInfo FindMessage(Type type, string name, int argCount)
		{
			string key = type.FullName + "." + name + "/" + argCount;
			MethodInfo found;
			if (messages.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount);
			messages[key] = found;
			return found;
		}

		// ---- invokes and coroutines ----

		internal static void AddInvoke(MonoBehaviour owner, string methodName, float delay, float rate)
		{
			MethodInfo method = FindMessage(owner.GetType(), methodName, 0);
			if (method == null) { Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + methodName + " couldn't be called."); return; }
			invokes.Add(new Invocation { owner = owner, method = method, next = Time.time + delay, rate = rate });
		}

		static void RunInvokes()
		{
			foreach (Invocation inv in invokes.ToList())
			{
				while (invokes.Contains(inv) && inv.next <= Time.time + 1e-6)
				{
					try { inv.method.Invoke(inv.owner, null); }
					catch (TargetInvocationException e) { Report(e.InnerException); }
					if (inv.rate <= 0) { invokes.Remove(inv); break; }
					inv.next += inv.rate;
				}
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, root = routine };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine)
		{
			foreach (Coroutine co in coroutines.Where(c => c.owner == owner && (routine == null || c.root == routine)).ToList())
			{
				co.done = true;
				coroutines.Remove(co);
			}
		}

		static bool Ready(Coroutine co)
		{
			object wait = co.waitingOn;
			if (wait is WaitForSeconds) return Time.time + 1e-6 >= co.resumeAt;
			if (wait is AsyncOperation load) return load.isDone;
			if (wait is Coroutine other) return other.done;
			return Frame > co.yieldFrame;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToList())
				if (coroutines.Contains(co) && Ready(co)) Advance(co);
		}

		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				IEnumerator current = co.stack.Peek();
				bool moved;
				try { moved = current.MoveNext(); }
				catch (Exception e) { Report(e); moved = false; co.stack.Clear(); }
				if (!moved)
				{
					if (co.stack.Count > 0) co.stack.Pop();
					if (co.stack.Count == 0) { co.done = true; coroutines.Remove(co); }
					continue;
				}
				object yielded = current.Current;
				if (yielded is IEnumerator nested) { co.stack.Push(nested); continue; }
				co.waitingOn = yielded;
				co.yieldFrame = Frame;
				if (yielded is WaitForSeconds wait) co.resumeAt = Time.time + wait.seconds;
				return;
			}
		}

		// ---- destroy and clone ----

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if (obj is null || obj.destroyed) return;
			destroys.Add(new KeyValuePair<Object, double>(obj, Time.time + delay));
		}

		static void RunDestroys()
		{
			foreach (var pending in destroys.ToList())
			{
				if (pending.Value > Time.time + 1e-6) continue;
				destroys.Remove(pending);
				if (pending.Key is GameObject go) DestroyNow(go, true);
				else if (pending.Key is Component c) DestroyComponent(c, true);
			}
		}

		static void DestroyNow(GameObject go, bool notify)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject, notify);
			foreach (Component c in go.components.ToList()) DestroyComponent(c, notify);
			go.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
		}

		static void DestroyComponent(Component c, bool notify)
		{
			if (c.destroyed) return;
			if (notify && c is MonoBehaviour mb && mb.awoken) Send(mb, "OnDestroy");
			c.destroyed = true;
			if (!(c is Transform)) c.gameObject.components.Remove(c);
			coroutines.RemoveAll(co => co.owner == c);
			invokes.RemoveAll(inv => inv.owner == c);
		}

		/// <summary>Copies the object tree with its components' fields; references inside the tree point at the copies.</summary>
		internal static Object Clone(Object original)
		{
			GameObject source = original is Component comp ? comp.gameObject : original as GameObject;
			// Any Object that is neither a GameObject nor a Component comes back as the very same
			// instance, whereas Unity's Instantiate returns a new copy of it.
			if (source == null) return original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (Object cloned in map.Values) Remap(cloned, map);
			Awaken(copy);
			return original is Component ? map[original] : copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			map[source] = copy;
			copy.layer = source.layer;
			copy.SetActiveQuiet(source.activeSelf);
			Transform t = copy.transform;
			t.localPosition = source.transform.localPosition;
			t.localScale = source.transform.localScale;
			t.eulerAngles = source.transform.eulerAngles;
			if (t is RectTransform rect) rect.sizeDelta = ((RectTransform)source.transform).sizeDelta;
			map[source.transform] = t;
			if (parent != null) t.SetParent(parent, false);
			foreach (Component c in source.components.Skip(1))
			{
				// MemberwiseClone copies every field, private and unserialized ones included, and
				// leaves arrays and lists shared with the source. Unity copies only serialized
				// fields and gives the clone its own collections.
				var dup = (Component)c.CloneShallow();
				if (dup is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
				copy.Attach(dup);
				map[c] = dup;
			}
			foreach (Transform child in source.transform.children) CopyTree(child.gameObject, t, map);
			return copy;
		}

		static void Remap(Object target, Dictionary<Object, Object> map)
		{
			if (target is GameObject || target is Transform) return;
			for (Type t = target.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Only fields that hold an engine object directly are redirected to the
					// copies. References inside lists or arrays still point at the source tree,
					// unlike Unity's remapping inside serialized collections.
					if (f.GetValue(target) is Object value && map.TryGetValue(value, out Object replacement)) f.SetValue(target, replacement);
				}
		}

		// ---- input ----

		public static void PressKey(string name) { keys.Add(name.ToLowerInvariant()); }

		internal static bool KeyDown(string name) { return keys.Contains(name.ToLowerInvariant()); }
	}
}
