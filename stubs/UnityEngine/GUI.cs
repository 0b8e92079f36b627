// Stand-in for the Unity engine: immediate-mode GUI. Each control drawn in a frame is recorded.
// A tap goes to the topmost button, field or window under it (a window's controls lie above the
// rest); a button is pressed in the frame in which the tap ends on it; a tapped field takes the
// focus and the text typed into it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Only four of Unity's nine anchors are defined here.
	/// </summary>
	public enum TextAnchor { UpperLeft, UpperCenter, MiddleLeft, MiddleCenter }

	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}

		public static GUIContent none { get { return new GUIContent(""); } }
	}

	public class GUIStyleState
	{
		public Color textColor = Color.white;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public bool wordWrap;
		public bool richText;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
			alignment = other.alignment;
			wordWrap = other.wordWrap;
			richText = other.richText;
			normal = new GUIStyleState { textColor = other.normal.textColor, background = other.normal.background };
		}

		/// <summary>
		/// The name is ignored and a blank style is returned, whereas Unity looks the name up in
		/// the current skin.
		/// </summary>
		public static implicit operator GUIStyle(string styleName)
		{
			return new GUIStyle();
		}

		// Lines of wrapped text, at half a font size a letter.
		public float CalcHeight(GUIContent content, float width)
		{
			int size = fontSize > 0 ? fontSize : 13;
			int perLine = Math.Max(1, (int)(width / (size * 0.5f)));
			int lines = content.text.Split('\n').Sum(l => 1 + l.Length / perLine);
			return lines * size * 1.2f;
		}
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
		public GUIStyle textField = new GUIStyle();
	}

	public static class GUIUtility
	{
		public static int hotControl { get; set; }
	}

	// One control as drawn: its place on the screen, and the part of the screen it may show in.
	public class GUIControl
	{
		public string Kind;
		public Rect Rect;
		public string Text;
		public Color Color;
		internal Rect Clip;
		internal bool InWindow;

		internal bool Takes { get { return Kind == "button" || Kind == "field" || Kind == "window"; } }
		public bool Visible { get { return Rect.x < Clip.x + Clip.width && Clip.x < Rect.x + Rect.width && Rect.y < Clip.y + Clip.height && Clip.y < Rect.y + Rect.height; } }
		internal bool Hit(Vector2 p) { return Rect.Contains(p) && Clip.Contains(p); }
		internal bool Same(GUIControl c) { return c != null && c.Kind == Kind && c.Rect.Equals(Rect); }
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static Color color = Color.white;
		public static GUISkin skin = new GUISkin();

		internal static List<GUIControl> drawn = new List<GUIControl>();
		static List<GUIControl> areas = new List<GUIControl>();
		static bool inWindow;
		static Vector2? down, up;
		static GUIControl hot, focus;
		static string typed;

		public static bool Button(Rect position, string text, GUIStyle style) { return Press(Draw("button", position, text)); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Press(Draw("button", position, Name(image))); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("label", position, text); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Draw("label", position, Name(image)); }
		public static void Box(Rect position, string text, GUIStyle style) { Draw("box", position, text); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Draw("box", position, Name(image)); }
		public static void Box(Rect position, GUIContent content) { Draw("box", position, content.text); }

		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			GUIControl field = Draw("field", position, text);
			if (typed != null && field.Same(focus)) {
				field.Text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
				typed = null;
			}
			return field.Text;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			inWindow = true;
			Draw("window", clientRect, text);
			Area(clientRect, Vector2.zero);
			// The window function runs at once, inside the caller's OnGUI, whereas Unity calls it
			// later, after the rest of the GUI.
			func(id);
			areas.RemoveAt(areas.Count - 1);
			inWindow = false;
			return clientRect;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			scrollPosition.x = Math.Max(0, Math.Min(scrollPosition.x, viewRect.width - position.width));
			scrollPosition.y = Math.Max(0, Math.Min(scrollPosition.y, viewRect.height - position.height));
			Area(position, scrollPosition);
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			areas.RemoveAt(areas.Count - 1);
		}

		// What is drawn next lies in this area, shifted by the scroll and cut at its edges.
		static void Area(Rect position, Vector2 scroll)
		{
			GUIControl area = Place("area", position, null);
			area.Clip = Intersect(area.Clip, area.Rect);
			area.Rect.x -= scroll.x;
			area.Rect.y -= scroll.y;
			areas.Add(area);
		}

		static string Name(Texture image)
		{
			return image == null ? "" : image.name;
		}

		static GUIControl Place(string kind, Rect position, string text)
		{
			GUIControl c = new GUIControl { Kind = kind, Rect = position, Text = text, Color = color, InWindow = inWindow };
			c.Clip = new Rect(0, 0, Screen.width, Screen.height);
			if (areas.Count > 0) {
				GUIControl area = areas[areas.Count - 1];
				c.Rect.x += area.Rect.x;
				c.Rect.y += area.Rect.y;
				c.Clip = area.Clip;
			}
			return c;
		}

		static GUIControl Draw(string kind, Rect position, string text)
		{
			GUIControl c = Place(kind, position, text);
			drawn.Add(c);
			return c;
		}

		static Rect Intersect(Rect a, Rect b)
		{
			float x = Math.Max(a.x, b.x), y = Math.Max(a.y, b.y);
			return new Rect(x, y, Math.Max(0, Math.Min(a.x + a.width, b.x + b.width) - x), Math.Max(0, Math.Min(a.y + a.height, b.y + b.height) - y));
		}

		static bool Press(GUIControl button)
		{
			return up.HasValue && button.Same(hot) && button.Hit(up.Value);
		}

		// Host side: a frame's tap, where it began or ended (GUI points, from the top left).
		internal static void BeginFrame(Vector2? tapDown, Vector2? tapUp)
		{
			down = tapDown;
			up = tapUp;
			drawn.Clear();
		}

		internal static void BeginOnGUI()
		{
			color = Color.white;
			areas.Clear();
			inWindow = false;
		}

		internal static void EndFrame()
		{
			if (down.HasValue) {
				IEnumerable<GUIControl> topFirst = drawn.Where(c => c.InWindow).Reverse().Concat(drawn.Where(c => !c.InWindow).Reverse());
				hot = topFirst.FirstOrDefault(c => c.Takes && c.Hit(down.Value));
				// Here hotControl holds the pressed control's place in the draw order plus one,
				// not a control ID as Unity's GetControlID hands out.
				GUIUtility.hotControl = hot == null ? 0 : drawn.IndexOf(hot) + 1;
			}
			if (up.HasValue) {
				if (hot != null && hot.Kind == "field" && hot.Hit(up.Value)) {
					focus = hot;
				}
				hot = null;
				GUIUtility.hotControl = 0;
			}
			if (!drawn.Any(c => c.Same(focus))) {
				focus = null;
			}
			typed = null;
		}

		internal static void Type(string text)
		{
			typed = text;
		}

		internal static void Reset()
		{
			skin = new GUISkin();
			hot = focus = null;
			GUIUtility.hotControl = 0;
		}
	}
}
