// Stand-in for the Unity engine: assets loaded by name, the app's data folder, saved preferences,
// the log, and the speaker, which prints what it plays.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public bool playOnAwake { get; set; }
		public AudioClip clip { get; set; }
		public float volume { get; set; }

		public void Play()
		{
			Player.Output.WriteLine("sound " + (clip == null ? "none" : clip.name));
		}
	}

	// Loads from the Resources folder beside the program; the extension gives the type.
	public static class Resources
	{
		internal static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static Object Load(string path, Type type)
		{
			Object asset;
			if (!loaded.TryGetValue(path, out asset)) {
				asset = Read(path);
				loaded[path] = asset;
			}
			if (asset == null || !type.IsInstanceOfType(asset)) {
				// Unity's Resources.Load gives null for a missing or mistyped asset without
				// logging, while this stub also prints a "missing" line.
				Player.Output.WriteLine("missing " + path);
				return null;
			}
			return asset;
		}

		static Object Read(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null) {
				return null;
			}
			Object asset;
			switch (Path.GetExtension(file)) {
			case ".mat": asset = new Material(); break;
			// A PNG becomes a blank 1×1 texture and its pixels are never read, unlike Unity, which
			// loads the image into the texture.
			case ".png": asset = new Texture2D(1, 1); break;
			case ".wav": case ".ogg": asset = new AudioClip(); break;
			case ".mp4": asset = new Video.VideoClip(); break;
			case ".txt": asset = new TextAsset { text = File.ReadAllText(file) }; break;
			default: return null;
			}
			asset.name = Path.GetFileNameWithoutExtension(file);
			return asset;
		}

		/// <summary>
		/// The empty body frees nothing, unlike Unity, which unloads assets no longer referenced
		/// and returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class Application
	{
		public static string persistentDataPath { get; internal set; }

		// There is no store here: the address is printed.
		public static void OpenURL(string url)
		{
			Player.Output.WriteLine("url " + url);
		}
	}

	// Kept in a file in the data folder: read at start, written by Save() and when the app quits.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(FilePath, values.Select(kv => kv.Key + "\t" + (kv.Value is int ? "int" : "float") + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
		}

		internal static void Read()
		{
			values.Clear();
			if (!File.Exists(FilePath)) {
				return;
			}
			foreach (string[] f in File.ReadAllLines(FilePath).Select(l => l.Split('\t'))) {
				values[f[0]] = f[1] == "int" ? (object)int.Parse(f[2], CultureInfo.InvariantCulture) : float.Parse(f[2], CultureInfo.InvariantCulture);
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
