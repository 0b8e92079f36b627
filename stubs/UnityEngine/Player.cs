// Stand-in for the Unity engine: the host side, Unity's player loop, which the example drives.
// It holds the scene's objects, calls each behaviour's Start, Update, OnGUI and
// OnApplicationPause, and turns the touches it is fed into Input and GUI taps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public static TextWriter Output = Console.Out;
		internal static List<GameObject> roots = new List<GameObject>();

		public static IReadOnlyList<GUIControl> Drawn { get { return GUI.drawn; } }

		// An empty scene, a screen of that size and the data folder, with its preferences read.
		public static void Open(string dataPath, int width, int height)
		{
			roots.Clear();
			Screen.width = width;
			Screen.height = height;
			Directory.CreateDirectory(dataPath);
			Application.persistentDataPath = dataPath;
			PlayerPrefs.Read();
			Resources.loaded.Clear();
			Input.touches = new Touch[0];
			GUI.Reset();
		}

		public static void Start()
		{
			Call("Start");
		}

		public static void Frame(params Touch[] touches)
		{
			Input.touches = touches;
			// The GUI takes its taps from one finger only.
			Touch tap = touches.Length == 1 ? touches[0] : new Touch { phase = TouchPhase.Canceled };
			Vector2 at = new Vector2(tap.position.x, Screen.height - tap.position.y);
			GUI.BeginFrame(tap.phase == TouchPhase.Began ? at : (Vector2?)null, tap.phase == TouchPhase.Ended ? at : (Vector2?)null);
			Call("Update");
			Call("OnGUI");
			GUI.EndFrame();
		}

		public static void Pause(bool paused)
		{
			Call("OnApplicationPause", paused);
		}

		public static void Type(string text)
		{
			GUI.Type(text);
		}

		public static void Quit()
		{
			PlayerPrefs.Save();
		}

		// Every object of the scene, each before its children.
		public static IEnumerable<GameObject> AllObjects()
		{
			return roots.ToArray().SelectMany(Tree);
		}

		internal static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform) {
				foreach (GameObject g in Tree(child.gameObject)) {
					yield return g;
				}
			}
		}

		// As Unity does, on the behaviours of active objects.
		static void Call(string message, params object[] args)
		{
			List<MonoBehaviour> behaviours = AllObjects().SelectMany(go => go.Components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours) {
				MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null || !b.gameObject.activeInHierarchy) {
					continue;
				}
				if (message == "OnGUI") {
					GUI.BeginOnGUI();
				}
				Send(() => method.Invoke(b, args));
			}
		}

		// Runs a call into the scripts; as in Unity, an exception is reported and play goes on.
		public static void Send(Action call)
		{
			try {
				call();
			} catch (Exception e) {
				Exception inner = e is TargetInvocationException ? e.InnerException : e;
				Output.WriteLine("exception " + inner.GetType().Name + ": " + inner.Message);
			}
		}
	}
}
