// Runs the atlas through the example's host, as a user at the console does, with a data folder of its own.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Session
{
	public readonly string DataPath;
	readonly StringWriter output = new StringWriter();
	readonly AtlasHost host;

	public Session(string dataPath = null)
	{
		DataPath = dataPath ?? Path.Combine(Path.GetTempPath(), "atlas-test-" + Guid.NewGuid().ToString("N"));
		host = new AtlasHost(DataPath, 1024, 768, output);
	}

	// What the commands printed.
	public string[] Run(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string command in commands) {
			host.Run(command);
		}
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
	}

	public string[] Screen()
	{
		return Run("screen");
	}

	// The line of a visible part, by the end of its path.
	public string Part(string name)
	{
		return Screen().FirstOrDefault(l => l.StartsWith("part ") && l.Contains("/" + name + "\" "));
	}

	public void TapPart(string name)
	{
		float[] r = Part(name).Split(' ').Reverse().Take(4).Reverse().Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
		Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", r[0] + r[2] / 2, r[1] + r[3] / 2));
	}

	// The same data folder, after the app quits.
	public Session Restart()
	{
		host.Quit();
		return new Session(DataPath);
	}
}
