using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>Runs the host as the player would, one command a line, and gives back what it printed.</summary>
static class Host
{
	public static string Run(params string[] commands)
	{
		string dll = Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "Host.dll");
		var start = new ProcessStartInfo("dotnet", "\"" + dll + "\"") { RedirectStandardInput = true, RedirectStandardOutput = true };
		using var process = Process.Start(start);
		process.StandardInput.Write(string.Join("\n", commands) + "\n");
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return output;
	}

	/// <summary>The last line that `show name` printed.</summary>
	public static string Shown(string output, string name) =>
		output.Split('\n').Last(l => l.StartsWith(name + ": "));

	public static float Alpha(string shown) => float.Parse(Regex.Match(shown, @"alpha (-?[\d.]+)").Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
}
