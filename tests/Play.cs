/*
 * Runs each command line through Program.Run while capturing console output, and returns that
 * text; Fresh first clears saved prefs and resets the screen to 800x480.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's commands on its scenes from a fresh start, and gives back what was printed.
public static class Play
{
	public static string Lines(params string[] lines)
	{
		TextWriter before = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// Engine calls this at the end of any frame in which a level load is pending.
		Engine.build = Scenes.Build;
		// Keeps printed numbers in one format whatever the machine's culture.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		foreach (string line in lines) Program.Run(line);
		Console.SetOut(before);
		Assert.DoesNotContain("Error in the line", output.ToString());
		return output.ToString();
	}

	public static string Fresh(params string[] lines)
	{
		PlayerPrefs.DeleteAll();
		Screen.width = 800;
		Screen.height = 480;
		return Lines(lines);
	}

	public static GameObject Object(string name) { return Engine.objects.Find(o => o.name == name); }
}
