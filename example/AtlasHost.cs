// Does Unity's part for the atlas: builds the scene as the Unity scene held it, wires each
// public field as the Inspector did, runs the frames and turns each command into touches.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Stands in for the engine around the atlas scripts. It builds and wires the scene, keeps each
/// button's click action, turns text commands into frames of touches, typing or clicks, and prints
/// the screen.
/// </summary>
public class AtlasHost
{
	/// <summary>
	/// Moved frames per drag or pinch; counting the began, ended and settling frames, a drag takes
	/// 13 frames in all.
	/// </summary>
	const int Steps = 10;

	/// <summary>
	/// Looked up by exact Color equality, so any other tint prints as numbers.
	/// </summary>
	static readonly Dictionary<Color, string> ColorNames = new Dictionary<Color, string> {
		{ Color.red, "red" }, { Color.green, "green" }, { Color.yellow, "yellow" }, { Color.gray, "gray" }
	};

	TextWriter output;
	GameObject anatomy;
	Dictionary<GameObject, Action> clicks = new Dictionary<GameObject, Action>();

	/// <summary>
	/// The scene is built between Open and Start, so every field is wired before Player.Start, and
	/// one frame runs before the first command.
	/// </summary>
	public AtlasHost(string dataPath, int width, int height, TextWriter output)
	{
		this.output = output;
		Player.Output = output;
		Player.Open(dataPath, width, height);
		BuildScene();
		Player.Start();
		Player.Frame();
	}

	void BuildScene()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -5);
		anatomy = BuildModel();
		GameObject menu = new GameObject("MenuCanvas");
		GameObject actionCanvas = new GameObject("ActionCanvas");
		GameObject movieUI = Child(actionCanvas, "MovieUI");
		GameObject mainUI = new GameObject("mainUI");
		GameObject uiRoot = new GameObject("UIControl");

		UIControl ui = uiRoot.AddComponent<UIControl>();
		ui.MenuCanvas = menu;
		ui.anatomyObjs = anatomy;
		ui.mainUI = mainUI;
		ui.image11 = Child(menu, "image11");
		ui.image11.AddComponent<Image>();
		ui.ENsprite = new Sprite { name = "english" };
		ui.FRsprite = new Sprite { name = "french" };
		ui.ESsprite = new Sprite { name = "spanish" };
		ui.DEsprite = new Sprite { name = "german" };
		for (int i = 1; i <= 12; i++) {
			// Copying i into id gives each lambda its own variable; capturing i would make every
			// click pass the loop's final value. Menu ids run 0 to 11, while the movie loop below
			// passes 1 to 4.
			int id = i - 1;
			GameObject button = Button(ui, menu, "but" + i, () => ui.ButtonClick(id));
			Child(button, "Text").AddComponent<Text>();
		}

		ActionMovie movie = movieUI.AddComponent<ActionMovie>();
		movie.ActionCanvas = actionCanvas;
		movie.anatomyObjs = anatomy;
		movie.mainUI = mainUI;
		movie.rawImageV = Child(movieUI, "rawImageV");
		movie.rawImageV.AddComponent<VideoPlayer>();
		movie.actionTxt = Child(movieUI, "actionTxt").AddComponent<Text>();
		movie.NameTxt = Child(movieUI, "NameTxt").AddComponent<Text>();
		for (int i = 1; i <= 4; i++) {
			int id = i;
			Button(movie, movieUI, "but" + i, () => movie.ButtonClick(id)).AddComponent<Image>();
		}
		Button(movie, movieUI, "butclose", movie.CloseButtonClick);

		AppRoot app = mainUI.AddComponent<AppRoot>();
		app.HighlightedMat = new Material { name = "HighlightedMat" };
		app.mainUIObj = mainUI;
		app.MenuCanvas = menu;
		app.ActionCanvas = actionCanvas;
		app.MovieUI = movieUI;
	}

	// The model's placeholder: a unit cube a part, with a material named by its system;
	// a line without a size sets a group's pivot.
	GameObject BuildModel()
	{
		GameObject root = new GameObject("Anatomy");
		Dictionary<string, Material> materials = new Dictionary<string, Material>();
		// Each line not starting with # holds tab-separated fields: a slash path, a position and
		// an optional scale. A blank line has no position field and throws.
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Assets", "Anatomy.txt"))) {
			if (line.StartsWith("#")) {
				continue;
			}
			string[] fields = line.Split('\t');
			string[] path = fields[0].Split('/');
			GameObject go = root;
			// Finds or creates each segment, so a group named on several lines is built once; for
			// example, A/B then A/C give one A with two children.
			foreach (string name in path) {
				Transform found = go.transform.Find(name);
				go = found != null ? found.gameObject : Child(go, name);
			}
			go.transform.position = Vector(fields[1]);
			if (fields.Length < 3) {
				continue;
			}
			go.transform.localScale = Vector(fields[2]);
			// One material per top-level group, shared by its parts and named after the first
			// segment.
			if (!materials.ContainsKey(path[0])) {
				materials[path[0]] = new Material { name = path[0] };
			}
			go.AddComponent<Renderer>().material = materials[path[0]];
			go.AddComponent<Collider>();
		}
		return root;
	}

	static Vector3 Vector(string text)
	{
		// Invariant culture reads 1.5 the same under any locale. Fewer than three numbers throws
		// IndexOutOfRangeException, and extra numbers are ignored.
		float[] v = text.Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
		return new Vector3(v[0], v[1], v[2]);
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	// A canvas button, set in the script's field of that name, and what its click calls.
	GameObject Button(object script, GameObject parent, string name, Action onClick)
	{
		GameObject button = Child(parent, name);
		// Sets the script's public field named like the button, for example but3. Without such a
		// field, GetField returns null and SetValue throws.
		script.GetType().GetField(name).SetValue(script, button);
		clicks[button] = onClick;
		return button;
	}

	public void Run(string line)
	{
		// Split on single spaces, so a double space yields an empty token that fails parsing. An
		// empty line gives an empty w[0].
		string[] w = line.Trim().Split(' ');
		try {
			switch (w[0]) {
			// A tap is a zero-step move: began and ended at one point, then a plain frame.
			case "tap": Move(Points(w, 1, 1), Points(w, 1, 1), 0); break;
			case "drag": Move(Points(w, 1, 1), Points(w, 3, 1), Steps); break;
			// Two fingers: start points in w[1] to w[4], end points in w[5] to w[8].
			case "pinch": Move(Points(w, 1, 2), Points(w, 5, 2), Steps); break;
			// Drops the five-character 'type ' prefix and keeps inner spaces; 'type' alone sends
			// an empty string.
			case "type": Player.Type(line.Trim().Length > 5 ? line.Trim().Substring(5) : ""); Player.Frame(); break;
			case "click": Click(w[1]); break;
			case "pause": Player.Pause(true); Player.Frame(); break;
			case "resume": Player.Pause(false); Player.Frame(); break;
			case "screen": Player.Frame(); Print(); break;
			case "": break;
			default: output.WriteLine("unknown command: " + line); break;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			// Reached only for parse and missing-argument errors, such as a bare click failing on
			// w[1]; other exceptions leave Run.
			output.WriteLine("bad command: " + line);
		}
	}

	public void Quit()
	{
		Player.Quit();
	}

	// Screen points from the top left, as GUI rects are; touches count from the bottom left.
	static Vector2[] Points(string[] w, int first, int count)
	{
		// Y is flipped against Screen.height: with a height of 768, tap 100 50 touches (100, 718).
		return Enumerable.Range(0, count).Select(i => new Vector2(Number(w[first + 2 * i]), Screen.height - Number(w[first + 2 * i + 1]))).ToArray();
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	// The fingers touch down at from, move there in steps, and lift at to.
	void Move(Vector2[] from, Vector2[] to, int steps)
	{
		Vector2[] at = from;
		Player.Frame(Touches(at, at, TouchPhase.Began));
		for (int s = 1; s <= steps; s++) {
			// Each step interpolates from the start, not from the last point. From (0,0) to
			// (100,0) in 10 steps, step 3 lands on (30,0) and the last step lands exactly on the
			// end point.
			Vector2[] next = from.Select((p, i) => new Vector2(p.x + (to[i].x - p.x) * s / steps, p.y + (to[i].y - p.y) * s / steps)).ToArray();
			Player.Frame(Touches(at, next, TouchPhase.Moved));
			at = next;
		}
		Player.Frame(Touches(at, at, TouchPhase.Ended));
		Player.Frame();
	}

	static Touch[] Touches(Vector2[] before, Vector2[] at, TouchPhase phase)
	{
		// Finger ids are array indexes and stay the same across phases; deltaPosition is the move
		// since the previous point.
		return at.Select((p, i) => new Touch { fingerId = i, position = p, deltaPosition = p - before[i], phase = phase }).ToArray();
	}

	void Click(string name)
	{
		// but1 to but4 exist on both canvases, so only a button active in the hierarchy counts,
		// and hidden buttons read as missing.
		GameObject button = clicks.Keys.FirstOrDefault(b => b.name == name && b.activeInHierarchy);
		if (button == null) {
			output.WriteLine("no button " + name);
			return;
		}
		Player.Send(clicks[button]);
		Player.Frame();
	}

	void Print()
	{
		foreach (GUIControl c in Player.Drawn.Where(c => c.Visible)) {
			// White prints no color; a listed color prints its name, and any other color prints
			// its numbers.
			string tint = c.Color.Equals(Color.white) ? "" : " color=" + (ColorNames.ContainsKey(c.Color) ? ColorNames[c.Color] : Numbers(c.Color));
			Write("gui {0} {1:0} {2:0} {3:0} {4:0} \"{5}\"{6}", c.Kind, c.Rect.x, c.Rect.y, c.Rect.width, c.Rect.height, c.Text.Replace("\n", "\\n"), tint);
		}
		foreach (GameObject go in Player.AllObjects().Where(g => g.activeInHierarchy)) {
			Text text = go.GetComponent<Text>();
			Image image = go.GetComponent<Image>();
			if (text != null) {
				Write("text {0} \"{1}\"", PathOf(go), text.text);
			}
			if (image != null) {
				Write("image {0} sprite={1} color={2}", PathOf(go), image.sprite == null ? "none" : image.sprite.name, Numbers(image.color));
			}
		}
		// Only sized parts have a Renderer, so pivot-only groups never print.
		foreach (Renderer part in anatomy.GetComponentsInChildren<Renderer>()) {
			PrintPart(part, Camera.main);
		}
		Vector3 cam = Camera.main.transform.position;
		Vector3 model = anatomy.transform.eulerAngles;
		Write("camera {0:0.00} {1:0.00} {2:0.00}", cam.x, cam.y, cam.z);
		Write("model {0:0.00} {1:0.00} {2:0.00}", model.x, model.y, model.z);
	}

	// Where a part shows, as a screen rectangle from the top left.
	void PrintPart(Renderer part, Camera camera)
	{
		Bounds b = part.bounds;
		List<Vector3> corners = new List<Vector3>();
		foreach (float x in new[] { b.min.x, b.max.x }) {
			foreach (float y in new[] { b.min.y, b.max.y }) {
				foreach (float z in new[] { b.min.z, b.max.z }) {
					corners.Add(camera.WorldToScreenPoint(new Vector3(x, y, z)));
				}
			}
		}
		float left = corners.Min(p => p.x), right = corners.Max(p => p.x);
		float top = Screen.height - corners.Max(p => p.y), bottom = Screen.height - corners.Min(p => p.y);
		// Skipped when any corner is at or behind the camera plane, or when the box lies wholly
		// off screen. A part partly on screen prints unclipped, so its edges may be negative.
		if (corners.Any(p => p.z <= 0) || right < 0 || bottom < 0 || left > Screen.width || top > Screen.height) {
			return;
		}
		Write("part \"{0}\" {1} {2:0} {3:0} {4:0} {5:0}", PathOf(part.gameObject), part.material.name, left, top, right - left, bottom - top);
	}

	static string PathOf(GameObject go)
	{
		Transform parent = go.transform.parent;
		return parent == null ? go.name : PathOf(parent.gameObject) + "/" + go.name;
	}

	static string Numbers(Color c)
	{
		// Trailing zeros drop, so 0.5 prints as 0.5 and 1 as 1.
		return string.Format(CultureInfo.InvariantCulture, "{0:0.##},{1:0.##},{2:0.##}", c.r, c.g, c.b);
	}

	void Write(string format, params object[] args)
	{
		output.WriteLine(string.Format(CultureInfo.InvariantCulture, format, args));
	}
}
