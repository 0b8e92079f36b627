/*
 * Plays quizzes from the menu and from the overview. It checks the part asked for, the scoring,
 * the highlight materials and the language of the names. It also checks the action movies a
 * selected muscle plays.
 */
using System.Linq;
using Xunit;

public class QuizAndMovieTests
{
	/// <summary>
	/// Taps on the quiz selection's Skeletal and Muscular buttons, its first region and its START
	/// button.
	/// </summary>
	const string Skeletal = "tap 105 534", Muscular = "tap 105 589", FirstRegion = "tap 335 534", Start = "tap 230 748";

	[Fact]
	public void TheSkullQuizScoresRightAndWrongAnswers()
	{
		Session app = new Session();
		// START with no system and no region chosen leaves the selection open.
		app.Run("click but1", Session.Quiz, Start);
		Assert.Contains("gui label 40 384 944 50 \"Quiz Selection\"", app.Screen());

		// The first skull question asks for the frontal in yellow and hides parts outside the
		// region, such as the femur.
		string[] first = app.Run(Skeletal, FirstRegion, Start, "screen");
		Assert.Contains("gui button 280 0 744 50 \"Frontal\" color=yellow", first);
		Assert.Contains("gui box 422 718 200 50 \"Quiz 1/16\"", first);
		Assert.Null(app.Part("Femur L"));
		app.TapPart("Frontal");
		// The first Done checks the selected part, and a right answer turns the name green.
		string[] right = app.Run(Session.Done, "screen");
		Assert.Contains("gui button 280 0 744 50 \"Frontal\" color=green", right);
		Assert.Contains("gui box 422 718 200 50 \"Correct\"", right);

		// A second Done moves to the next question.
		Assert.Contains("gui box 422 718 200 50 \"Quiz 2/16\"", app.Run(Session.Done, "screen"));
		app.TapPart("Maxilla L");
		string[] wrong = app.Run(Session.Done, "screen");
		// A wrong answer names the asked part in red and highlights it, while the chosen part
		// turns red.
		Assert.Contains("gui button 280 0 744 50 \"Mandible\" color=red", wrong);
		Assert.Contains(" HighlightedMat ", app.Part("Mandible"));
		Assert.Contains(" RedMat ", app.Part("Maxilla L"));
		Assert.Contains(" HighlightedMat ", app.Run(Session.Done, Session.Done, "screen").Single(l => l.Contains("/Maxilla R\"")));

		// Each pass answers and moves on, bringing the count to the last question, where a Finish
		// button appears.
		for (int i = 3; i < 16; i++) {
			app.Run(Session.Done, Session.Done);
		}
		Assert.Contains("gui button 312 718 100 50 \"Finish\"", app.Screen());
		// Only the frontal was answered right, so the score is 1 of 16, shown in the fail colour.
		Assert.Contains(app.Run(Session.Done, "screen"), l => l.Contains("\"<color=#ff0000ff>Fail </color>You scored 1 out of 16"));
		// Leaving the quiz brings the whole model back.
		app.Run(Session.Leave);
		Assert.NotNull(app.Part("Femur L"));

		app.Run(Session.Quiz, Skeletal, "tap 335 644", Start);
		// Reads the asked name on each of 15 questions in another region; all 15 differ, so no
		// part is asked twice.
		string[] asked = Enumerable.Range(0, 15).Select(i => app.Run("screen", Session.Done, Session.Done).First(l => l.StartsWith("gui button 280 0 744 50 "))).ToArray();
		Assert.Equal(15, asked.Distinct().Count());
	}

	[Fact]
	public void AQuizInAnotherLanguageNamesThePartsInIt()
	{
		Session app = new Session();
		// Picks German in the menu's language box, then opens the quiz from the menu.
		app.Run("click but11", "tap 140 340", "click but12", Skeletal, FirstRegion, Start);

		Assert.Contains("gui button 280 0 744 50 \"Stirnbein\" color=yellow", app.Screen());
		app.Run(Session.Leave, Session.Quiz, Muscular, FirstRegion, Start);
		Assert.Contains("gui button 280 0 744 50 \"Auricular anterior\" color=yellow", app.Screen());
		// Muscles outside the first muscular region are hidden.
		Assert.Null(app.Part("Deltoid L"));
	}

	[Fact]
	public void AMuscleWithKnownActionsPlaysItsMovies()
	{
		Session app = Session.Overview();
		// With nothing selected there is no action icon.
		Assert.DoesNotContain(app.Screen(), l => l.EndsWith("\"action\""));

		app.TapPart("Biceps brachii (long head) L");
		string[] movie = app.Run(Session.Action, "screen");
		// The action icon plays the muscle's first movie, whose video line is printed before the
		// screen.
		Assert.Equal("video flexes forearm at elbow", movie[0]);
		Assert.Contains("text ActionCanvas/MovieUI/NameTxt \"Biceps brachii (long head) L\"", movie);
		Assert.Contains("text ActionCanvas/MovieUI/actionTxt \"flexes forearm at elbow\"", movie);
		Assert.Contains("image ActionCanvas/MovieUI/but2 sprite=none color=1,1,1", movie);
		// The biceps has two actions, so there is no third button and no gui box.
		Assert.DoesNotContain(movie, l => l.StartsWith("image ActionCanvas/MovieUI/but3") || l.StartsWith("gui "));

		string[] second = app.Run("click but2", "screen");
		Assert.Equal("video supinates forearm at elbow", second[0]);
		// The button of the movie now playing turns red.
		Assert.Contains("image ActionCanvas/MovieUI/but2 sprite=none color=1,0,0", second);
		// A click on a button that does not exist only reports it.
		Assert.Equal(new[] { "no button but3" }, app.Run("click but3"));

		app.Run("click butclose");
		app.TapPart("Femur L");
		Assert.DoesNotContain(app.Screen(), l => l.EndsWith("\"action\""));
		app.TapPart("Biceps brachii (long head) L");
		app.Run(Session.Search, "tap 260 486", "type delt", "tap 50 536", Session.CloseBox);
		// The icon also goes after search moves to the deltoid.
		Assert.DoesNotContain(app.Screen(), l => l.EndsWith("\"action\""));
	}
}
