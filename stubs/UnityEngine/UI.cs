// Stand-in for the Unity engine: the canvas texts and images, the video player, which prints
// what it plays, and the scene namespace that the scripts name.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text { get; set; }
	}

	public class Image : Component
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}
}

namespace UnityEngine.Video
{
	public class VideoClip : Object
	{
	}

	public class VideoPlayer : Component
	{
		public VideoClip clip { get; set; }

		public void Play()
		{
			Player.Output.WriteLine("video " + (clip == null ? "none" : clip.name));
		}

		public void Stop()
		{
		}
	}
}

namespace UnityEngine.SceneManagement
{
	static class SceneManager
	{
	}
}
