// Runs the atlas through the example's host, as a user at the console does, with a data folder of its own.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Session
{
	// The app's icons and buttons on a 1024x768 screen.
	public const string Back = "tap 976 107", Solid = "tap 976 207", Fade = "tap 976 307", Hide = "tap 976 407";
	public const string Sound = "tap 976 507", Flag = "tap 976 605", Help = "tap 976 720", Exit = "tap 47 720";
	public const string Search = "tap 47 107", Quiz = "tap 47 207", Option = "tap 47 307", Info = "tap 47 407", Action = "tap 47 507";
	public const string CloseBox = "tap 964 414", Done = "tap 362 743", Leave = "tap 682 743";

	public readonly string DataPath;
	readonly StringWriter output = new StringWriter();
	readonly AtlasHost host;

	public Session(string dataPath = null)
	{
		// A fresh folder per session keeps saved settings apart between tests; Restart passes the
		// same folder back.
		DataPath = dataPath ?? Path.Combine(Path.GetTempPath(), "atlas-test-" + Guid.NewGuid().ToString("N"));
		host = new AtlasHost(DataPath, 1024, 768, output);
	}

	// The app after the menu's Overview.
	public static Session Overview()
	{
		Session app = new Session();
		app.Run("click but1");
		return app;
	}

	// What the commands printed.
	public string[] Run(params string[] commands)
	{
		// Earlier output is cleared so the result holds only what these commands printed.
		output.GetStringBuilder().Clear();
		foreach (string command in commands) {
			host.Run(command);
		}
		// Empty lines are dropped and Windows line ends trimmed.
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
	}

	public string[] Screen()
	{
		return Run("screen");
	}

	// The line of a visible part, by the end of its path.
	public string Part(string name)
	{
		// Null when the part is hidden or not shown, and TapPart then fails.
		return Screen().FirstOrDefault(l => l.StartsWith("part ") && l.Contains("/" + name + "\" "));
	}

	public void TapPart(string name)
	{
		// The last four fields are x, y, width and height, and the tap goes to the centre: 51 198
		// 38 258 gives tap 70 327.
		float[] r = Part(name).Split(' ').Reverse().Take(4).Reverse().Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
		Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", r[0] + r[2] / 2, r[1] + r[3] / 2));
	}

	// The same data folder, after the app quits.
	public Session Restart()
	{
		// The old host quits before the new one opens, so only what the app saved to the folder
		// carries over.
		host.Quit();
		return new Session(DataPath);
	}
}
