/*
 * Each input line becomes a command that changes engine state, plays frames or prints state. Main
 * sets the culture and the scene builder, then passes lines to Run until input ends. Run splits a
 * line into words plus the text after the first word and hands both to Do, which picks a command
 * by its name and word count. Mouse plays single frames for clicks and drags, while Show and
 * Fields print objects and fields found by reflection. A failing line prints its error and reading
 * goes on.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: plays the host's part for the scripts on the stand-in engine. It builds the scenes
/// they name and takes the user's commands from standard input, one a line.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// Vector3, Rect and alpha text are formatted without an explicit culture, so this keeps a
		// dot as the decimal mark.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		// Engine.Frame calls build when a level load is pending, so it must be set before the
		// first load.
		Engine.build = Scenes.Build;
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	public static void Run(string line)
	{
		// Empty entries are dropped, so extra spaces do not change the word count that Do
		// dispatches on.
		string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		// Keeps inner spaces for scene names: "load SAVE LIFE 3D_ LEVEL" gives rest "SAVE LIFE 3D_
		// LEVEL".
		string rest = line.Trim().Substring(word[0].Length).Trim();
		try
		{
			if (!Do(word, rest)) Console.WriteLine("Cannot read the line: " + line);
		}
		catch (Exception e)
		{
			// Methods called by reflection come wrapped in another exception, so the inner message
			// is the useful one.
			Console.WriteLine("Error in the line '" + line + "': " + (e.InnerException ?? e).Message);
		}
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>
	/// This matches inactive objects too, and it throws when no object has the name.
	/// </summary>
	static GameObject Named(string name) { return Engine.objects.First(o => o.name == name); }

	static bool Do(string[] word, string rest)
	{
		// "click 10 20" gives "click/3"; a wrong word count skips these cases and falls to the
		// checks below.
		switch (word[0] + "/" + word.Length)
		{
		case "screen/3":
			Screen.width = int.Parse(word[1]);
			Screen.height = int.Parse(word[2]);
			return true;
		case "pref/3":
			int value;
			// A number is stored as an int, anything else as a string.
			if (int.TryParse(word[2], out value)) PlayerPrefs.SetInt(word[1], value);
			else PlayerPrefs.SetString(word[1], word[2]);
			return true;
		case "wait/2":
			// Frames are 1/32 s, so "wait 1" plays 32 frames.
			Engine.Play(Number(word[1]));
			return true;
		case "click/3":
			// Press and release go in separate frames, because OnMouseUp reaches only what the
			// press frame hit.
			Mouse(Number(word[1]), Number(word[2]), true);
			Mouse(Number(word[1]), Number(word[2]), false);
			return true;
		case "drag/5":
			Mouse(Number(word[1]), Number(word[2]), true);
			// The release point is ignored for hits: OnMouseUp goes to the textures under the
			// press point.
			Mouse(Number(word[3]), Number(word[4]), false);
			return true;
		case "key/3":
			// Enum.Parse is case-sensitive. The key stays held only during these frames.
			Input.held.Add(Enum.Parse<KeyCode>(word[1]));
			Engine.Play(Number(word[2]));
			Input.held.Clear();
			return true;
		case "send/3":
		case "send/4":
			Named(word[1]).SendMessage(word[2], word.Length == 4 ? word[3] : null);
			return true;
		case "touch/3":
			// The second object's Collider may be null, and no line is printed when nothing
			// receives the message.
			Engine.Message(Named(word[1]), "OnTriggerEnter", Named(word[2]).GetComponent<Collider>());
			return true;
		case "leave/3":
			Engine.Message(Named(word[1]), "OnCollisionExit", new Collision(Named(word[2])));
			return true;
		case "show/1":
			Console.WriteLine("scene: " + Engine.scene);
			Console.WriteLine("labels: " + string.Join(" | ", GUI.labels));
			Console.WriteLine("prefs: " + string.Join(", ", PlayerPrefs.saved.Select(p => p.Key + "=" + p.Value)));
			Console.WriteLine("listener volume: " + AudioListener.volume);
			return true;
		}
		// "set MenuFinal.levelcount 3" sets a static field. Everything after the name becomes the
		// value, converted to the field's type.
		if (word[0] == "set" && word.Length > 2)
		{
			string[] name = word[1].Split('.');
			FieldInfo field = Game(name[0]).GetField(name[1], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
			field.SetValue(null, Convert.ChangeType(rest.Substring(word[1].Length).Trim(), field.FieldType, CultureInfo.InvariantCulture));
			return true;
		}
		if (word[0] == "load" && rest != "")
		{
			// The scene changes only at the end of the next frame, so one frame is played here.
			Application.LoadLevel(rest);
			Engine.Frame();
			return true;
		}
		if (word[0] == "show" && Engine.objects.Any(o => o.name == rest))
		{
			Console.WriteLine(Show(Named(rest)));
			return true;
		}
		if (word[0] == "show" && Game(rest) != null)
			Console.WriteLine(rest + ":" + Fields(null, Game(rest), BindingFlags.Static));
		else if (word[0] == "show")
			Console.WriteLine("Nothing is named " + rest);
		// A show line that names nothing still counts as read, so only the "Nothing is named" line
		// is printed.
		return word[0] == "show";
	}

	/// <summary>
	/// The game types have no namespace, so a plain class name finds them; an unknown name gives
	/// null.
	/// </summary>
	static Type Game(string name) { return typeof(MenuFinal).Assembly.GetType(name); }

	// One frame with the button pressed, or released, at that screen point.
	static void Mouse(float x, float y, bool press)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		if (press) Input.down = true;
		else Input.up = true;
		Engine.Frame();
	}

	static string Fields(object target, Type type, BindingFlags kind)
	{
		// Only declared public, non-constant fields of primitive or string type are shown; target
		// is null for static fields.
		return string.Concat(type.GetFields(BindingFlags.Public | BindingFlags.DeclaredOnly | kind).Where(f => !f.IsLiteral && (f.FieldType.IsPrimitive || f.FieldType == typeof(string))).Select(f => " " + f.Name + "=" + f.GetValue(target)));
	}

	static string Show(GameObject o)
	{
		string text = o.name + ": active " + o.activeInHierarchy + ", position " + o.transform.position + ", facing " + o.transform.forward;
		if (o.guiTexture != null) text += ", rect " + o.guiTexture.GetScreenRect() + ", alpha " + o.guiTexture.color.a.ToString("0.##");
		AudioSource audio = o.GetComponent<AudioSource>();
		if (audio != null) text += ", audio playing " + audio.isPlaying;
		// This covers engine components such as GUITexture and AudioSource as well as scripts.
		foreach (Behaviour b in o.components.OfType<Behaviour>())
			text += "\n  " + b.GetType().Name + (b.enabled ? " on" : " off") + Fields(b, b.GetType(), BindingFlags.Instance);
		return text;
	}
}
