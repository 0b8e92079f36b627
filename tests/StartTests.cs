/*
 * Checks that a fresh session opens on the menu, with twelve English button texts, the English
 * flag and no gui or exception lines.
 */
using System.Linq;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheAppStartsAtItsMenu()
	{
		string[] screen = new Session().Screen();

		string[] texts = screen.Where(l => l.StartsWith("text MenuCanvas/")).ToArray();
		Assert.Equal(12, texts.Length);
		Assert.Contains("text MenuCanvas/but1/Text \"Overview\"", texts);
		Assert.Contains("text MenuCanvas/but12/Text \"Quiz\"", texts);
		Assert.Contains("image MenuCanvas/image11 sprite=english color=1,1,1", screen);
		Assert.DoesNotContain(screen, l => l.StartsWith("gui ") || l.StartsWith("exception"));
	}
}
