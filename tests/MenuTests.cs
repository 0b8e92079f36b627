/*
 * Drives the start menu through a Session and checks where each button leads: the whole overview,
 * a single region, the language box and the quiz selection. It also checks that the rating request
 * appears on repeated resumes until the user answers it.
 */
using System.Linq;
using Xunit;

public class MenuTests
{
	[Fact]
	public void OverviewShowsTheWholeModelAndTheSideIcons()
	{
		Session app = new Session();
		// Visits one region and exits to the menu first, so the check below also covers an
		// overview reached after a region.
		app.Run("click but7", Session.Exit);

		string[] screen = app.Run("click but1", "screen");

		Assert.DoesNotContain(screen, l => l.StartsWith("text MenuCanvas/"));
		foreach (string icon in new[] { "back", "solid", "transhalf", "trans", "sound", "search", "quiz", "option", "info", "close", "help", "english" }) {
			Assert.Contains(screen, l => l.StartsWith("gui button ") && l.EndsWith(" \"" + icon + "\""));
		}
		// A part line ends its path with the part name and then gives its material, so this shows
		// the deltoid drawn as a muscle.
		Assert.Contains(screen, l => l.Contains("/Deltoid L\" Muscular"));
		// Overview places the camera 5 units back on z and turns the model 180 degrees about y.
		Assert.Contains("camera 0.00 0.00 -5.00", screen);
		Assert.Contains("model 0.00 180.00 0.00", screen);
	}

	/// <summary>
	/// Each row gives a region button, a part that region shows and a part it hides.
	/// </summary>
	[Theory]
	[InlineData("but2", "Frontalis L", "Gastrocnemius L")]
	[InlineData("but3", "Sternocleidomastoid L", "Frontalis L")]
	[InlineData("but4", "Deltoid L", "Gastrocnemius L")]
	[InlineData("but5", "Biceps brachii (long head) R", "Biceps brachii (long head) L")]
	[InlineData("but6", "Capitate R", "Capitate L")]
	[InlineData("but7", "Longissimus (thoracis) L", "Deltoid L")]
	[InlineData("but8", "Gluteus maximus L", "Deltoid L")]
	[InlineData("but9", "Gastrocnemius R", "Gastrocnemius L")]
	[InlineData("but10", "Talus R", "Talus L")]
	public void ARegionHidesTheOtherRegionsAndMovesTheView(string button, string shown, string hidden)
	{
		Session app = new Session();
		app.Run("click but1");
		// Keeps the shown part's screen line from the overview, so a different line after the
		// region click shows the view moved.
		string overview = app.Part(shown);
		app.Run(Session.Exit);

		string[] screen = app.Run("click " + button, "screen");

		Assert.DoesNotContain(screen, l => l.StartsWith("exception"));
		Assert.DoesNotContain(screen, l => l.Contains("/" + hidden + "\" "));
		string region = app.Part(shown);
		Assert.NotNull(region);
		Assert.NotEqual(overview, region);
	}

	[Fact]
	public void TheLanguageChosenInTheMenuIsKeptAcrossARestart()
	{
		Session app = new Session();
		// but11 opens the language box over the whole 1024x768 screen.
		string[] box = app.Run("click but11", "screen");
		Assert.Contains("gui box 0 0 1024 768 \"Choose your language\"", box);

		// The tap inside the box turns the menu texts and the flag image to German and closes the
		// box, so no gui lines remain.
		string[] menu = app.Run("tap 140 340", "screen");

		Assert.Contains("text MenuCanvas/but2/Text \"Kopf\"", menu);
		Assert.Contains("text MenuCanvas/but7/Text \"Rücken\"", menu);
		Assert.Contains("image MenuCanvas/image11 sprite=german color=1,1,1", menu);
		Assert.DoesNotContain(menu, l => l.StartsWith("gui "));
		// Restart quits this host and opens a new one on the same data folder, so German has to
		// come back from what was stored there.
		string[] again = app.Restart().Screen();
		Assert.Contains("text MenuCanvas/but2/Text \"Kopf\"", again);
		Assert.Contains("text MenuCanvas/but12/Text \"Prüfung\"", again);
	}

	[Fact]
	public void QuizFromTheMenuOpensTheQuizSelection()
	{
		string[] screen = new Session().Run("click but12", "screen");

		Assert.DoesNotContain(screen, l => l.StartsWith("text MenuCanvas/"));
		Assert.Contains("gui label 40 384 944 50 \"Quiz Selection\"", screen);
		Assert.Contains(screen, l => l.StartsWith("gui button 10 509 190 50 \"Skeletal\""));
		Assert.Contains(screen, l => l.StartsWith("gui button 10 729 440 50 \"START\""));
	}

	[Fact]
	public void TheFifthResumeAsksForARatingUntilItIsGiven()
	{
		const string Box = "gui box 80 144 864 480 \"This app needs your support!\\nCould you give us a kind review and rating?\"";
		// Taps on the box's two buttons.
		const string Yes = "tap 372 534", No = "tap 652 534";
		Session app = new Session();

		// Four resumes bring no request; the fifth does.
		Assert.DoesNotContain(Box, app.Run("resume", "resume", "resume", "resume", "screen"));
		Assert.Contains(Box, app.Run("resume", "screen"));
		// Declining only hides the box until the next resume.
		Assert.DoesNotContain(Box, app.Run(No, "screen"));
		Assert.Contains(Box, app.Run("resume", "screen"));
		// Accepting prints exactly one url line and nothing else.
		Assert.Equal(new[] { "url market://details?id=com.pelrolin.muscle" }, app.Run(Yes));
		Session restarted = app.Restart();
		// After accepting, six resumes in a new session never show the box, so the answer is kept
		// in the data folder.
		Assert.DoesNotContain(Box, restarted.Run("resume", "resume", "resume", "resume", "resume", "resume", "screen"));
	}
}
