using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the console does, on a fresh save, and steps frames with a
/// simulated time step.
/// </summary>
public abstract class GameTest
{
	static Dictionary<FieldInfo, object> initial;

	protected GameTest()
	{
		ResetStatics();
		PlayerPrefs.DeleteAll();
		Application.platform = RuntimePlatform.Android;
		Program.Start();
		Frames(0.1f);
	}

	// The scripts keep their state in statics, which outlive a scene as in the engine: each test
	// starts them from their first values.
	static void ResetStatics()
	{
		IEnumerable<FieldInfo> fields = typeof(menubutton).Assembly.GetTypes()
			.Where(t => t.Namespace == null && !t.IsGenericTypeDefinition && t != typeof(Program) && t != typeof(Scenes))
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		if (initial == null)
		{
			initial = fields.ToDictionary(f => f, f => Copy(f.GetValue(null)));
		}
		foreach (var field in initial) field.Key.SetValue(null, Copy(field.Value));
	}

	static object Copy(object value)
	{
		return value is Array array ? array.Clone() : value;
	}

	protected static void Frames(float seconds, bool held = false)
	{
		for (float t = 0; t < seconds; t += 0.1f) Program.Frame(0.1f, false, held);
	}

	protected static void Tap()
	{
		Program.Frame(0.02f, true, true);
	}

	protected static void Click(string target, string argument = null)
	{
		Program.Click(target, argument);
		Program.Frame(0.02f, false, false);
	}

	protected static T Get<T>(int n = 1) where T : Component
	{
		return Engine.Live<T>().ElementAt(n - 1);
	}

	/// <summary>What the console printed while the action ran.</summary>
	protected static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	protected static menubutton Menu { get { return Get<menubutton>(); } }

	/// <summary>Today's login bonus already taken, so its popup takes no tap.</summary>
	protected static void LoginTaken()
	{
		PlayerPrefs.SetInt("year", DateTime.Now.Year);
		PlayerPrefs.SetInt("month", DateTime.Now.Month);
		PlayerPrefs.SetInt("day", DateTime.Now.Day);
	}

	/// <summary>From the title to home, the tutorial skipped and ended.</summary>
	protected static void ToHome()
	{
		Tap();
		Frames(0.5f);
		Click("menubutton.StorySkip");
		Click("menubutton.YesButton");
		Frames(0.2f);
		Click("Story.tyuuend");
		Frames(0.2f);
	}
}
