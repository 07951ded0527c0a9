/*
 * Runs the game from the console. Start hands scene building to Scenes.Build and loads scene op.
 * Main then turns each input line into a handler call or frames of mouse input through Run, and
 * prints any exception as an error line instead of ending the loop. After each command,
 * PrintChanges lists only the texts that are new or changed since they were last printed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: builds the title scene, then reads one command a line, turns it into the player's
/// clicks and taps, runs the frames and prints what changed.
/// </summary>
public static class Program
{
	/// <summary>
	/// Last text printed for each component, so PrintChanges prints a line only when the text
	/// differs.
	/// </summary>
	static Dictionary<Component, string> shown = new Dictionary<Component, string>();

	static void Main()
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		Start();
		// One frame runs before the first print, so the new scene's Start and Update have set
		// their texts.
		Frame(0.02f, false, false);
		PrintChanges();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			if (line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line);
			try
			{
				Run(line.Trim());
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
			PrintChanges();
		}
		// Prefs reach their file only here, on end of input or quit.
		PlayerPrefs.Save();
	}

	public static void Start()
	{
		Engine.sceneBuilder = Scenes.Build;
		Engine.LoadScene("op");
	}

	public static void Frame(float deltaTime, bool mouseDown, bool mouseHeld)
	{
		Engine.Frame(deltaTime, mouseDown, mouseHeld);
	}

	static void Run(string line)
	{
		// At most three parts, so the argument keeps its spaces: "click A.b x y" gives "click",
		// "A.b" and "x y".
		string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "click":
				Click(words[1], words.Length > 2 ? words[2] : null);
				Frame(0.02f, false, false);
				break;
			case "tap":
				Frame(0.02f, true, true);
				break;
			case "hold":
				Frame(0.02f, true, true);
				RealTime(float.Parse(words[1], CultureInfo.InvariantCulture), true);
				break;
			case "wait":
				RealTime(float.Parse(words[1], CultureInfo.InvariantCulture), false);
				break;
			case "look":
				foreach (var text in Texts()) Console.WriteLine(text.Key.name + ": " + text.Value);
				break;
			default:
				Console.WriteLine("commands: click Type[.n].method [arg], tap, hold S, wait S, look, quit");
				break;
		}
	}

	static void RealTime(float seconds, bool held)
	{
		Stopwatch clock = Stopwatch.StartNew();
		double last = 0;
		// Each step sleeps 20 ms and runs a frame with the real time passed, capped at seconds, so
		// the deltas add up to exactly seconds; 0.05 gives about 0.02, 0.02 and 0.01. Zero or less
		// runs no frame.
		while (last < seconds)
		{
			Thread.Sleep(20);
			double now = Math.Min(clock.Elapsed.TotalSeconds, seconds);
			Frame((float)(now - last), false, held);
			last = now;
		}
	}

	/// <summary>Calls a public handler of a live component on a shown object, as its button would.</summary>
	public static void Click(string target, string argument)
	{
		int dot = target.LastIndexOf('.');
		string typeName = target.Substring(0, dot);
		string methodName = target.Substring(dot + 1);
		int index = 1;
		int bracket = typeName.IndexOf('[');
		if (bracket >= 0)
		{
			// Reads the number between the bracket and the last character: "Foo[2]" gives index 2
			// and type Foo.
			index = int.Parse(typeName.Substring(bracket + 1, typeName.Length - bracket - 2));
			typeName = typeName.Substring(0, bracket);
		}
		if (typeName == "shop" && (methodName == "open" || methodName.Length == 5 && methodName.StartsWith("shop")))
		{
			throw new InvalidOperationException(methodName + " runs only for a paid purchase");
		}
		// The index is 1-based and counts only live components of that exact type on active
		// objects, in the order they were added.
		Component component = Engine.Live<Component>().Where(c => c.GetType().Name == typeName && c.gameObject.activeInHierarchy).ElementAtOrDefault(index - 1);
		if (component == null) throw new InvalidOperationException("no " + typeName + "[" + index + "] in the scene");
		MethodInfo method = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
			.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (argument == null ? 0 : 1));
		if (method == null) throw new InvalidOperationException("no " + typeName + "." + methodName);
		if (!Scenes.Pressable(component, methodName)) throw new InvalidOperationException(typeName + "." + methodName + ": its button is covered or hidden");
		object[] args = argument == null ? null
			: new[] { Convert.ChangeType(argument, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
		// A handler's exception arrives wrapped, and Main prints its inner message.
		method.Invoke(component, args);
	}

	static IEnumerable<KeyValuePair<Component, string>> Texts()
	{
		foreach (Component c in Engine.Live<Component>())
		{
			if (!c.gameObject.activeInHierarchy) continue;
			string value = c is Text t ? t.text : c is TextMeshProUGUI tmp ? tmp.text : null;
			if (!string.IsNullOrEmpty(value)) yield return new KeyValuePair<Component, string>(c, value);
		}
	}

	static void PrintChanges()
	{
		foreach (var text in Texts().ToList())
		{
			// A text that turns empty or hidden is not printed and keeps its old entry, so if it
			// comes back unchanged nothing is printed.
			if (shown.TryGetValue(text.Key, out string before) && before == text.Value) continue;
			shown[text.Key] = text.Value;
			Console.WriteLine(text.Key.name + ": " + text.Value);
		}
	}
}
