/*
 * Turns one typed line into a game action. Execute runs Run and reports a FormatException or
 * ArgumentException from parsing as a bad value. Run dispatches on the first word to the engine,
 * to PlayerPrefs or to reflection over components. Commands that act on the game advance time
 * themselves: wait runs many frames, while send and key run one frame so the scripts react.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The typed commands that stand in for a player's taps and keys and for Unity's inspector.
/// </summary>
public static class Commands
{
	public static void Execute(string line)
	{
		try { Run(line); }
		catch (Exception e) when (e is FormatException || e is ArgumentException)
		{
			Console.WriteLine("bad value: " + line.Trim());
		}
	}

	static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// Everything after the command word, with inner spaces kept, so "show Main Camera" looks
		// up the name "Main Camera".
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0])
		{
			// At the default rate, "wait 1.5" runs Math.Round(1.5 × 60) = 90 frames.
			case "wait" when words.Length == 2:
				Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			// "send Player Hit 3" calls each one-parameter Hit method on the active object
			// Player's scripts, passing 3. It runs a frame only if some script had such a method.
			// The object name cannot hold a space here.
			case "send" when words.Length >= 3:
				GameObject target = GameObject.Find(words[1]);
				if (target == null) Console.WriteLine("no active object named " + words[1]);
				else if (Engine.Send(target, words[2], words.Skip(3).Select(w => (object)int.Parse(w)).ToArray()) == 0)
					Console.WriteLine("no method " + words[2] + " on " + words[1]);
				else Engine.Frame();
				break;
			case "key" when words.Length == 2:
				Engine.PressKey(Enum.Parse<KeyCode>(words[1], true));
				break;
			case "pause":
			case "resume":
				Engine.ApplicationPause(words[0] == "pause");
				break;
			case "set" when words.Length == 4:
				Set(words[1], words[2], words[3]);
				break;
			case "pref" when words.Length == 3:
				// "pref PlayerId 2" stores the int 2, and "pref Mode easy" stores a string.
				if (int.TryParse(words[2], out int number)) PlayerPrefs.SetInt(words[1], number);
				else PlayerPrefs.SetString(words[1], words[2]);
				break;
			case "prefs":
				foreach (var pref in Engine.Prefs) Console.WriteLine(pref.Key + " = " + pref.Value);
				break;
			case "show" when rest.Length > 0:
				GameObject shown = Named(rest);
				if (shown == null) Console.WriteLine("no object named " + rest);
				else Show(shown, "");
				break;
			default:
				Console.WriteLine("unknown command: " + line.Trim());
				break;
		}
	}

	/// <summary>An active object of that name, else an inactive one.</summary>
	static GameObject Named(string name)
	{
		return GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(g => g.name == name);
	}

	static void Set(string name, string field, string value)
	{
		GameObject go = Named(name);
		FieldInfo info = null;
		// FirstOrDefault stops at the first component with a public field of that name, so info is
		// left holding that component's field. When nothing matches, owner is null.
		Component owner = go == null ? null : Engine.Components(go).FirstOrDefault(c => (info = c.GetType().GetField(field)) != null);
		if (owner == null)
		{
			Console.WriteLine("no field " + field + " on " + name);
			return;
		}
		Type type = info.FieldType;
		// A Vector3 is typed as x,y,z with no spaces, for example 0,1.5,2. Enums parse by name
		// ignoring case, and other types go through Convert with invariant culture.
		float[] v = type == typeof(Vector3) ? value.Split(',').Select(p => float.Parse(p, CultureInfo.InvariantCulture)).ToArray() : null;
		info.SetValue(info.IsStatic ? null : owner, v != null ? new Vector3(v[0], v[1], v[2])
			: type.IsEnum ? Enum.Parse(type, value, true) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
	}

	static bool Shown(Type type)
	{
		return type.IsPrimitive || type.IsEnum || type == typeof(string);
	}

	/// <summary>A line an object: name, off when inactive, position, rotation, each script's
	/// public values and the GUI labels drawn in the last frame; then its children, indented.</summary>
	static void Show(GameObject go, string indent)
	{
		string line = indent + go.name + (go.activeInHierarchy ? " " : " off ") + go.transform.position;
		if (go.transform.eulerAngles.magnitude > 0) line += " rot " + go.transform.eulerAngles;
		// The first entry of Components is left out; position and rotation are printed from the
		// transform above.
		foreach (Component c in Engine.Components(go).Skip(1))
		{
			line += " | " + c.GetType().Name;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Where(f => Shown(f.FieldType)))
				line += " " + f.Name + "=" + string.Format(CultureInfo.InvariantCulture, "{0}", f.GetValue(f.IsStatic ? null : c));
		}
		// Frame clears the labels just before OnGUI, so these are what the object drew in the
		// latest frame.
		foreach (string label in Engine.Labels(go)) line += " | GUI \"" + label + "\"";
		Console.WriteLine(line);
		foreach (GameObject child in Engine.Children(go)) Show(child, indent + "  ");
	}
}
