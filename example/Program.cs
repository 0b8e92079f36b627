// The start: runs the atlas with this console as its screen and its touches, one command a line.
using System;
using System.IO;

public static class Program
{
	public static void Main(string[] args)
	{
		string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".anatomy-atlas");
		int width = 1024, height = 768;
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--data") {
				data = args[i + 1];
			} else if (args[i] == "--size") {
				string[] size = args[i + 1].Split('x');
				width = int.Parse(size[0]);
				height = int.Parse(size[1]);
			}
		}
		AtlasHost host = new AtlasHost(data, width, height, Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null) {
			host.Run(line);
		}
		host.Quit();
	}
}
