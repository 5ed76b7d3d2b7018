/*
 * Starts Host.dll under dotnet with a scene, a seed and a prefs file (a fresh temp path unless one
 * is given, so runs share no saved state), pipes the command script to its input and returns all
 * it prints.
 */
using System;
using System.Diagnostics;
using System.IO;

/// <summary>Plays a scene through the host program, as a player would, and returns what it prints.</summary>
public static class Host
{
	public static string Play(string scene, string commands, string prefs = null, int seed = 1)
	{
		prefs = prefs ?? TempPrefs();
		string dll = Path.Combine(AppContext.BaseDirectory, "Host.dll");
		var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + scene + " --seed " + seed + " --prefs \"" + prefs + "\"")
		{
			RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false
		};
		using (Process p = Process.Start(psi))
		{
			// Output is read asynchronously before the commands are written, so a full output pipe
			// cannot stall the child while input is still being sent.
			var output = p.StandardOutput.ReadToEndAsync();
			p.StandardInput.Write(commands);
			p.StandardInput.Close();
			p.WaitForExit();
			return output.Result;
		}
	}

	public static string TempPrefs() { return Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt"); }
}
