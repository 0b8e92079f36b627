// Stand-in for the Unity engine: the screen and the touches that the host feeds in.
namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { RightControl }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
		public static Vector3 mousePosition { get { return Vector3.zero; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		// A tablet has no keyboard keys to hold.
		public static bool GetKey(KeyCode key)
		{
			return false;
		}

		public static bool GetKey(string name)
		{
			return false;
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}
}
