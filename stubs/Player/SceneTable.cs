// Stand-in of the Unity player's scene files: builds objects from compact table lines.
// A line is "[!]path | Component Component{field=value;field=value} @x,y":
//   ! makes the object inactive; objects under Canvas get a RectTransform;
//   a component already on the object only has its fields set;
//   @x,y places the object; field values naming objects (paths) are resolved once all lines are built.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class SceneTable
{
	static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

	static Type TypeNamed(string name)
	{
		if (types.Count == 0)
			foreach (Type t in typeof(game_script).Assembly.GetTypes().Concat(typeof(Wire).Assembly.GetTypes()))
				if (typeof(Component).IsAssignableFrom(t) && !types.ContainsKey(t.Name)) types[t.Name] = t;
		Type found;
		if (!types.TryGetValue(name, out found)) throw new ArgumentException("no component type " + name);
		return found;
	}

	/// <summary>The object at this path from a root, active or not.</summary>
	public static GameObject Find(string path)
	{
		string[] parts = path.Split(new[] { '/' }, 2);
		foreach (GameObject go in Engine.SceneObjects())
		{
			if (go.transform.parent != null || go.name != parts[0]) continue;
			if (parts.Length == 1) return go;
			Transform t = go.transform.Find(parts[1]);
			if (t != null) return t.gameObject;
		}
		return null;
	}

	public static void Build(IEnumerable<string> lines)
	{
		var late = new List<Action>();
		foreach (string raw in lines)
		{
			string[] halves = raw.Split(new[] { '|' }, 2);
			string path = halves[0].Trim();
			bool inactive = path.StartsWith("!");
			if (inactive) path = path.Substring(1);
			GameObject go = Make(path);
			if (inactive) go.SetActiveQuiet(false);
			if (halves.Length > 1) foreach (string token in Tokens(halves[1])) Apply(go, token, late);
		}
		foreach (Action resolve in late) resolve();
	}

	static GameObject Make(string path)
	{
		GameObject existing = Find(path);
		if (existing != null) return existing;
		int slash = path.LastIndexOf('/');
		string name = slash < 0 ? path : path.Substring(slash + 1);
		var go = new GameObject(name, path.StartsWith("Canvas") ? new[] { typeof(RectTransform) } : new Type[0]);
		if (slash >= 0) go.transform.SetParent(Make(path.Substring(0, slash)).transform, false);
		return go;
	}

	/// <summary>Splits "A B{x=1;y=two words} @1,2" into its tokens.</summary>
	static IEnumerable<string> Tokens(string text)
	{
		int depth = 0, start = -1;
		for (int i = 0; i <= text.Length; i++)
		{
			char c = i < text.Length ? text[i] : ' ';
			if (c == '{') depth++;
			if (c == '}') depth--;
			if (char.IsWhiteSpace(c) && depth == 0)
			{
				if (start >= 0) yield return text.Substring(start, i - start);
				start = -1;
			}
			else if (start < 0) start = i;
		}
	}

	static void Apply(GameObject go, string token, List<Action> late)
	{
		if (token.StartsWith("@"))
		{
			float[] xy = token.Substring(1).Split(',').Select(Number).ToArray();
			go.transform.localPosition = new Vector3(xy[0], xy[1], 0);
			return;
		}
		int brace = token.IndexOf('{');
		Type type = TypeNamed(brace < 0 ? token : token.Substring(0, brace));
		Component c = go.GetComponent(type);
		if (c == null) c = Serialized(go.AddComponent(type));
		if (brace < 0) return;
		foreach (string pair in token.Substring(brace + 1, token.Length - brace - 2).Split(';'))
		{
			string[] kv = pair.Split(new[] { '=' }, 2);
			SetMember(c, kv[0].Trim(), kv[1].Trim(), late);
		}
	}

	/// <summary>As a scene file does, gives a script's public arrays and strings empty values rather than null.</summary>
	static Component Serialized(Component c)
	{
		if (!(c is MonoBehaviour)) return c;
		// Unity also fills null public List fields and fields of serializable classes; here only
		// strings and arrays get values.
		foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.GetValue(c) != null) continue;
			if (field.FieldType == typeof(string)) field.SetValue(c, string.Empty);
			else if (field.FieldType.IsArray) field.SetValue(c, Array.CreateInstance(field.FieldType.GetElementType(), 0));
		}
		return c;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public static void SetMember(object target, string name, string value, List<Action> late)
	{
		for (Type t = target.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo field = t.GetField(name, Members | BindingFlags.DeclaredOnly);
			if (field != null) { Convert(field.FieldType, value, v => field.SetValue(target, v), late); return; }
			PropertyInfo property = t.GetProperty(name, Members | BindingFlags.DeclaredOnly);
			if (property != null) { Convert(property.PropertyType, value, v => property.SetValue(target, v), late); return; }
		}
		throw new ArgumentException(target.GetType().Name + " has no member " + name);
	}

	static GameObject Required(string path)
	{
		GameObject go = Find(path);
		if (go == null) throw new ArgumentException("no object " + path);
		return go;
	}

	static void Convert(Type type, string value, Action<object> set, List<Action> late)
	{
		if (type == typeof(string)) set(value);
		else if (type == typeof(bool)) set(value == "1" || value == "true");
		else if (type == typeof(int)) set(int.Parse(value, CultureInfo.InvariantCulture));
		else if (type == typeof(float)) set(Number(value));
		else if (type.IsEnum) set(Enum.Parse(type, value));
		else if (type == typeof(Color)) { float[] c = value.Split(',').Select(Number).ToArray(); set(new Color(c[0], c[1], c[2], c.Length > 3 ? c[3] : 1f)); }
		else if (type == typeof(Sprite)) set(Resources.Load<Sprite>(value));
		else if (type == typeof(AudioClip)) set(new AudioClip { name = "clip", length = Number(value) });
		else if (type == typeof(AnimationClip)) set(new AnimationClip { name = "clip", length = Number(value) });
		else if (type == typeof(GameObject)) late.Add(() => set(Required(value)));
		else if (type == typeof(GameObject[]))
			late.Add(() => set(value.Length == 0 ? new GameObject[0] : value.Split(',').Select(p => Required(p.Trim())).ToArray()));
		else if (typeof(Component).IsAssignableFrom(type)) late.Add(() => set(Required(value).GetComponent(type)));
		else throw new ArgumentException("cannot set a " + type.Name + " from a table");
	}
}

/// <summary>What the scene wires to a control: its click, its pointer down and up (hold), and its drag to a screen point.</summary>
class Wire : Component
{
	public Action click, down, up;
	public Action<Vector2> drag;
}
