// The host example: plays the Unity engine's part for the game's scripts. It lays out objects with
// the game's classes by name, runs frames through the engine stand-in and hands on the player's keys,
// touches, taps, collisions and push notifications, one command a line (see README.md).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class Host
{
	/// <summary>
	/// Used by Set and Prepare, so private and static members can be reached as well as public
	/// instance ones.
	/// </summary>
	const BindingFlags members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
	/// <summary>
	/// TypeNamed matches simple names over these assemblies, so where two types share a name the
	/// first in this order wins.
	/// </summary>
	static readonly Type[] types = new[] { typeof(soundChecker), typeof(GameObject), typeof(CarControl) }.SelectMany(t => t.Assembly.GetTypes()).ToArray();

	// A line it can't use is answered with one line saying why.
	public void Run(string line)
	{
		// Only a whole-line # or a space-padded " # " starts a comment, so colour words such as
		// #ff0000 survive; "set X.Rigidbody.velocity 0 0 5 # fast" keeps five words.
		string[] words = line.Trim().StartsWith("#") ? new string[0] : line.Split(" # ")[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try
		{
			Do(words[0], words.Skip(1).ToArray());
		}
		catch (Exception e)
		{
			// Reading past the given words throws IndexOutOfRangeException, so "touch 10" prints
			// "a value is missing".
			Console.WriteLine("? " + line.Trim() + ": " + (e is IndexOutOfRangeException ? "a value is missing" : e.Message));
		}
	}

	void Do(string command, string[] a)
	{
		switch (command)
		{
			case "new":
				// The parent is found before the object is made, so a missing parent creates
				// nothing.
				GameObject parent = a.Length > 2 ? Find(a[2]) : null;
				GameObject go = new GameObject(a[0]);
				if (a.Length > 1 && a[1] != "-") go.tag = a[1];
				if (parent) go.transform.parent = parent.transform;
				break;
			case "add":
				Find(a[0]).AddComponent(TypeNamed(a[1]));
				break;
			case "set":
				Set(a[0].Split('.'), a.Skip(1).ToArray());
				break;
			case "call":
				// The call is prepared before the frame, so a bad name or argument runs no frame;
				// the method runs in the frame's host step, before Update.
				Engine.Frame(Prepare(a[0], a.Skip(1).ToArray()));
				break;
			case "click":
				Click(Find(a[0]), a.Length > 1 ? Prepare(a[1], a.Skip(2).ToArray()) : null);
				break;
			case "key":
				// Runs no frame: the key waits for the next frame, which clears it at its end.
				Input.keysDown.Add(Enum.Parse<KeyCode>(a[0], true));
				break;
			case "touch":
				Touch touch = new Touch { position = new Vector2(Number(a[0]), Number(a[1])), phase = Enum.Parse<TouchPhase>(a[2], true), fingerId = a.Length > 3 ? int.Parse(a[3]) : 0 };
				Input.touches = Input.touches.Append(touch).ToArray();
				break;
			case "pointer":
				// "up" releases; X Y holds the pointer there for GUI.RepeatButton until it is
				// released.
				Engine.pointerHeld = a[0] != "up";
				if (Engine.pointerHeld) Event.current.mousePosition = new Vector2(Number(a[0]), Number(a[1]));
				break;
			case "trigger":
				// The other object gets a Collider if it lacks one, so OnTriggerEnter receives
				// that object's Collider.
				Collider collider = Find(a[1]).GetComponent<Collider>() ?? Find(a[1]).AddComponent<Collider>();
				GameObject triggered = Find(a[0]);
				Engine.Frame(() => triggered.SendMessage("OnTriggerEnter", collider));
				break;
			case "collide":
				Collision collision = new Collision { gameObject = Find(a[1]) };
				GameObject hit = Find(a[0]);
				Engine.Frame(() => hit.SendMessage("OnCollisionEnter", collision));
				break;
			case "push":
				OneSignal.Receive(string.Join(" ", a));
				break;
			case "frames":
				for (int i = int.Parse(a[0]); i > 0; i--) Engine.Frame();
				break;
			case "show":
				Show(Find(a[0]));
				break;
			case "draws":
				// Only the latest frame's OnGUI draws are listed. After RotateAroundPivot(90, p),
				// m00 = cos 90 = 0 and m10 = sin 90 = 1, so Atan2 gives 90.0.
				foreach (var d in Engine.draws)
					Console.WriteLine(Format(d.texture) + " " + d.rect + " rotated " + Math.Round(Math.Atan2(d.matrix.m10, d.matrix.m00) * 180 / Math.PI, 1).ToString(CultureInfo.InvariantCulture));
				break;
			case "prefs":
				// Sorted by key in ordinal order, so the output doesn't follow write order;
				// without the file nothing prints.
				if (File.Exists(PlayerPrefs.file))
					foreach (string pref in File.ReadAllLines(PlayerPrefs.file).OrderBy(p => p.Split('=')[0], StringComparer.Ordinal)) Console.WriteLine(pref);
				break;
			default:
				throw new ArgumentException("unknown command");
		}
	}

	static GameObject Find(string name)
	{
		// With several objects of one name, the last listed wins.
		return Engine.objects.LastOrDefault(go => go.name == name) ?? throw new ArgumentException("no object " + name);
	}

	static Type TypeNamed(string name)
	{
		return types.FirstOrDefault(t => t.Name == name) ?? throw new ArgumentException("no class " + name);
	}

	// NAME.TYPE.MEMBER: a member of NAME's component; TYPE.MEMBER: a static one.
	static (Type type, object target) Target(string[] parts)
	{
		// TYPE.MEMBER has a null target; NAME.TYPE.MEMBER takes TYPE from parts[1].
		if (parts.Length == 2) return (TypeNamed(parts[0]), null);
		Type type = TypeNamed(parts[1]);
		return (type, Find(parts[0]).GetComponent(type) ?? throw new ArgumentException(parts[0] + " has no " + parts[1]));
	}

	static void Set(string[] parts, string[] values)
	{
		if (parts.Length == 2 && parts[1] == "active")
		{
			Find(parts[0]).SetActive(bool.Parse(values[0]));
			return;
		}
		var (type, target) = Target(parts);
		string member = parts[parts.Length - 1];
		// A field wins over a property of the same name.
		FieldInfo field = type.GetField(member, members);
		PropertyInfo property = type.GetProperty(member, members);
		if (field != null) field.SetValue(target, Parse(values, field.FieldType));
		else if (property != null) property.SetValue(target, Parse(values, property.PropertyType));
		else throw new ArgumentException(type.Name + " has no " + member);
	}

	// A method called as a UnityEvent calls it, with its argument read for the parameter's type.
	static Action Prepare(string spec, string[] arg)
	{
		string[] parts = spec.Split('.');
		var (type, target) = Target(parts);
		// Zero parameters with no words, else exactly one, so all words make one argument, e.g.
		// three numbers for a Vector3.
		foreach (MethodInfo m in type.GetMethods(members).Where(m => m.Name == parts[parts.Length - 1] && m.GetParameters().Length == Math.Min(arg.Length, 1)))
		{
			object[] args;
			try
			{
				args = m.GetParameters().Select(p => Parse(arg, p.ParameterType)).ToArray();
			}
			catch (FormatException)
			{
				// A word this parameter can't parse moves on to the next overload: "LoadLevel
				// Menu" fails for int and suits string. Other exceptions, such as an unknown enum
				// name, end the search.
				continue;
			}
			// Arguments are parsed now; Engine.Call runs the method inside the frame and prints
			// what it throws.
			return () => Engine.Call(m, target, args);
		}
		throw new ArgumentException(type.Name + " has no method " + spec + " for " + (arg.Length == 0 ? "no argument" : string.Join(" ", arg)));
	}

	static void Click(GameObject go, Action wired)
	{
		Engine.Frame(() =>
		{
			Button button = go.GetComponent<Button>();
			// A disabled button runs neither its listeners nor the wired method.
			if (button != null && !button.interactable)
			{
				Console.WriteLine(go.name + " can't be pressed");
				return;
			}
			// Selected before listeners run so they can read it; with no Button only the wired
			// method runs.
			EventSystem.current.currentSelectedGameObject = go;
			button?.onClick.Invoke();
			wired?.Invoke();
		});
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static Color Hex(string word)
	{
		// "#ff8000" is 0xFF8000: r 1, g 128/255 ≈ 0.502, b 0, alpha 1.
		int rgb = int.Parse(word.Substring(1), NumberStyles.HexNumber);
		return new Color((rgb >> 16 & 255) / 255f, (rgb >> 8 & 255) / 255f, (rgb & 255) / 255f);
	}

	static object Parse(string[] v, Type t)
	{
		if (t.IsArray)
		{
			// One element per word, so "PausePanel" for a GameObject[] gives one element; elements
			// that need several words, such as Vector2, can't be given.
			Array array = Array.CreateInstance(t.GetElementType(), v.Length);
			for (int i = 0; i < v.Length; i++) array.SetValue(Parse(new[] { v[i] }, t.GetElementType()), i);
			return array;
		}
		// Joined with single spaces, so runs of spaces or tabs collapse to one.
		if (t == typeof(string)) return string.Join(" ", v);
		if (t.IsEnum) return Enum.Parse(t, v[0], true);
		if (t == typeof(Vector2)) return new Vector2(Number(v[0]), Number(v[1]));
		if (t == typeof(Vector3)) return new Vector3(Number(v[0]), Number(v[1]), v.Length > 2 ? Number(v[2]) : 0);
		if (t == typeof(Rect)) return new Rect(Number(v[0]), Number(v[1]), Number(v[2]), Number(v[3]));
		if (t == typeof(Color)) return v[0].StartsWith("#") ? Hex(v[0]) : new Color(Number(v[0]), Number(v[1]), Number(v[2]), v.Length > 3 ? Number(v[3]) : 1);
		if (t == typeof(Material)) return new Material(v[0]);
		if (t == typeof(GameObject)) return Find(v[0]);
		if (t == typeof(Transform)) return Find(v[0]).transform;
		if (typeof(Component).IsAssignableFrom(t)) return Find(v[0]).GetComponent(t) ?? throw new ArgumentException(v[0] + " has no " + t.Name);
		if (t == typeof(Texture2D) || t == typeof(Sprite))
		{
			// A name gives a blank placeholder; #rrggbb colours give a strip of those pixels.
			Texture2D texture = new Texture2D(v[0].StartsWith("#") ? v.Length : 1, 1) { name = string.Join(" ", v) };
			// "#ff0000 #00ff00" gives a 2 by 1 strip of those pixels; a plain name gives one blank
			// pixel.
			for (int i = 0; v[0].StartsWith("#") && i < v.Length; i++) texture.SetPixel(i, 0, Hex(v[i]));
			return t == typeof(Sprite) ? Sprite.Create(texture, new Rect(0, 0, texture.width, 1), Vector2.zero) : texture;
		}
		// Text that doesn't parse throws FormatException, which Prepare uses to try the next
		// overload.
		return Convert.ChangeType(v[0], t, CultureInfo.InvariantCulture);
	}

	static void Show(GameObject go)
	{
		Console.WriteLine(go.name + (go.activeSelf ? " active" : " inactive") + ", tag " + go.tag + ", children ["
			+ string.Join(", ", Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i).name)) + "]");
		// Only public fields, instance and static, plus enabled for Behaviours; private fields and
		// properties don't show.
		foreach (Component c in go.GetComponents<Component>().Where(c => c.GetType() != typeof(Transform)))
		{
			var values = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Select(f => f.Name + "=" + Format(f.GetValue(c)));
			if (c is Behaviour b) values = values.Append("enabled=" + Format(b.enabled));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(" ", values));
		}
	}

	static string Format(object v)
	{
		// GUIText's default material, for one, prints "Font Material RGBA(1.000, 1.000, 1.000,
		// 1.000)".
		if (v is Material m && m) return m.name + " " + m.color;
		// A Unity object that tests false prints as null.
		if (v is Object o) return o ? o.name : "null";
		if (v == null) return "null";
		if (v is bool b) return b ? "true" : "false";
		// Enums are left to ToString so they print by name.
		if (v is IFormattable f && !(v is Enum)) return f.ToString(null, CultureInfo.InvariantCulture);
		// Where ToString gives only the full type name, the short name prints; strings print
		// whole, other collections element by element.
		if (v is string || !(v is IEnumerable)) return v.ToString() == v.GetType().ToString() ? v.GetType().Name : v.ToString();
		return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(Format)) + "]";
	}
}
