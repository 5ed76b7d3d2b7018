// The start: does Unity's part for the game's scripts. Builds the scene in code, runs frames at a
// fixed 1/30 s, feeds touches and prints the screen as text, reading one command a line.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// One frame is a fixed 1/30 s, and the wait command turns seconds into frames with it.
	/// </summary>
	const float Frame = 1f / 30f;

	public static int Main(string[] args)
	{
		string scene = null, prefs = "playerprefs.txt";
		int seed = 1;
		// --seed and --prefs each take the next argument; any other argument names the scene, and
		// if there are several, the last one wins.
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--seed") seed = int.Parse(args[++i], CultureInfo.InvariantCulture);
			else if (args[i] == "--prefs") prefs = args[++i];
			else scene = args[i];
		}
		if (scene == null)
		{
			Console.Error.WriteLine("usage: host SCENE [--seed N] [--prefs FILE] < commands");
			return 2;
		}
		// The seed is set before the scene is built, so the same seed and the same commands give
		// the same run.
		UnityEngine.Random.InitState(seed);
		PlayerPrefs.Open(prefs);
		Scenes.Register();
		Engine.LoadScene(scene);
		string line;
		while ((line = Console.In.ReadLine()) != null)
		{
			line = line.Trim();
			// Blank lines and lines starting with # are skipped; every other line is echoed with
			// "> " before it runs.
			if (line.Length == 0 || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			if (!Run(line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))) break;
		}
		Engine.Quit();
		return 0;
	}

	static float ParseFloat(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Step(Frame); }

	/// <summary>Runs one command; false ends the session.</summary>
	static bool Run(string[] words)
	{
		// A four-word command, or "release N", carries a touch id in words[1] with x and y after
		// it; otherwise the id is 0 and x, y start at words[1]. So "tap 0.3 0.5" uses id 0, and
		// "drag 2 0.3 0.5" uses id 2.
		int id = words.Length == 4 || (words.Length == 2 && words[0] == "release") ? int.Parse(words[1]) : 0;
		int xAt = words.Length == 4 ? 2 : 1;
		switch (words[0])
		{
			// Seconds are rounded to whole frames, so 0.5 gives 15.
			case "wait": Frames((int)Math.Round(ParseFloat(words[1]) / Frame)); break;
			case "frames": Frames(int.Parse(words[1])); break;
			case "touch":
			case "drag": Input.SetTouch(id, ParseFloat(words[xAt]), ParseFloat(words[xAt + 1])); Frames(1); break;
			case "release": Input.ReleaseTouch(id); Frames(1); break;
			// A tap holds the touch for one frame, then releases it and steps one more frame.
			case "tap": Input.SetTouch(id, ParseFloat(words[xAt]), ParseFloat(words[xAt + 1])); Frames(1); Input.ReleaseTouch(id); Frames(1); break;
			case "screen": Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "screen at {0:0.00} s", Time.time)); Console.Write(Engine.DumpScreen()); break;
			case "show": Console.Write(Engine.Show(string.Join(" ", words, 1, words.Length - 1))); break;
			case "prefs": Console.Write(PlayerPrefs.Dump()); break;
			case "load": Engine.LoadScene(words[1]); break;
			case "quit": return false;
			default: Console.WriteLine("unknown command: " + words[0]); break;
		}
		return true;
	}
}
