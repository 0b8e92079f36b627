/*
 * Checks the panels opened from the overview's side icons: info, font size, search, saved views,
 * language and help. It also checks which of their settings last across a restart on the same data
 * folder.
 */
using System.IO;
using System.Linq;
using Xunit;

public class PanelTests
{
	/// <summary>
	/// Matches only x, y and width, so the description line is found whatever height and text
	/// follow.
	/// </summary>
	static string Description(string[] screen)
	{
		return screen.First(l => l.StartsWith("gui label 2 439 1005 "));
	}

	[Fact]
	public void TheInfoPanelDescribesTheSelectionInTheChosenLanguage()
	{
		Session app = Session.Overview();
		// With nothing selected the info box gives the not-available text.
		Assert.Contains("information is not available!", Description(app.Run(Session.Info, "screen")));
		app.Run(Session.CloseBox);

		app.TapPart("Femur L");
		string[] bone = app.Run(Session.Info, "screen");
		Assert.Contains("gui label 40 384 944 50 \"femur\"", bone);
		Assert.Contains("Long bone of the thigh", Description(bone));
		app.Run(Session.CloseBox);
		app.TapPart("Deltoid L");
		Assert.Contains("deltoid tuberosity of humerus", Description(app.Run(Session.Info, "screen")));

		// Closes info, opens the flag panel, taps the choice that the asserts below show to be
		// Spanish, and closes the panel.
		app.Run(Session.CloseBox, Session.Flag, "tap 140 628", Session.CloseBox);
		app.TapPart("Femur L");
		string[] spanish = app.Run(Session.Info, "screen");
		Assert.Contains("gui label 40 384 944 50 \"fémur\"", spanish);
		Assert.Contains("Hueso largo del muslo", Description(spanish));
	}

	[Fact]
	public void TheFontIconsResizeTheDescriptionAndTheSizeIsKept()
	{
		Session app = Session.Overview();
		app.TapPart("Pectoralis major L");
		string normal = Description(app.Run(Session.Info, "screen"));

		// The first font icon makes the description larger.
		string larger = Description(app.Run("tap 30 414", "screen"));
		Assert.NotEqual(normal, larger);
		// The second font icon brings it back to the normal size.
		Assert.Equal(normal, Description(app.Run("tap 130 414", "screen")));
		// Enlarges it once more before the restart, so the larger size is the one that must be
		// saved.
		app.Run("tap 30 414");

		Session restarted = app.Restart();
		restarted.Run("click but1");
		restarted.TapPart("Pectoralis major L");
		Assert.Equal(larger, Description(restarted.Run(Session.Info, "screen")));
	}

	[Fact]
	public void SearchListsMusclesFromThreeLettersAndGoesToOne()
	{
		Session app = Session.Overview();
		// Opens search and taps its text field before typing.
		app.Run(Session.Search, "tap 260 486");

		string[] found = app.Run("type delt", "screen");
		// Each match gets a row 55 pixels below the last, with its own go-to button.
		Assert.Contains("gui label 142 511 974 55 \"Deltoid L\"", found);
		Assert.Contains("gui label 142 566 974 55 \"Deltoid R\"", found);
		Assert.Equal(2, found.Count(l => l.EndsWith("\"go to\"")));

		// Taps the go-to button on the first row.
		string[] shown = app.Run("tap 50 536", "screen");
		Assert.Contains("gui button 280 0 744 50 \"Deltoid L\"", shown);
		Assert.Contains("gui button 140 0 140 50 \"Shoulder girdle\"", shown);
		// Going to a muscle leaves Deltoid L as the only muscle shown, keeps the bones, and moves
		// the camera close to it.
		Assert.Equal(new[] { "Deltoid L" }, shown.Where(l => l.StartsWith("part \"Anatomy/Muscular/")).Select(l => l.Split('/').Last().Split('"')[0]));
		Assert.Contains(shown, l => l.StartsWith("part \"Anatomy/Skeletal/Appendicular/Lower limb/Femur L\""));
		Assert.Contains("camera 0.53 1.29 -3.00", shown);

		// Two letters are below the three needed, so no rows are listed.
		Assert.DoesNotContain(app.Run("type de", "screen"), l => l.EndsWith("\"go to\""));
	}

	// What a saved view holds: the parts as they show, the camera and the model's rotation.
	static string[] View(string[] screen)
	{
		return screen.Where(l => l.StartsWith("part ") || l.StartsWith("camera") || l.StartsWith("model")).ToArray();
	}

	[Fact]
	public void ASavedViewLoadsBackAndItsNameOutlivesARestart()
	{
		// Slot buttons are 65 pixels apart; Field is the name box, and Save and Load act on the
		// chosen slot.
		const string Slot0 = "tap 127 514", Slot1 = "tap 127 579", Field = "tap 380 684", Save = "tap 380 514", Load = "tap 380 574";
		Session app = Session.Overview();
		// Turns and zooms the view, then hides one part and fades another, so the saved view
		// differs from the plain overview.
		app.Run("drag 300 400 350 400", "pinch 400 300 600 300 300 300 700 300");
		app.TapPart("Femur L");
		app.Run(Session.Hide);
		app.TapPart("Tibia L");
		app.Run(Session.Fade);
		// A second tap deselects the tibia, so it shows its plain fade material when the view is
		// saved.
		app.TapPart("Tibia L");
		string[] saved = app.Screen();

		app.Run(Session.Option, Slot0, Field, "type arm view", Save);
		// Slot names go to index.dat, with slot 0's name on the first line, and each view goes to
		// a file named after its slot.
		Assert.Equal("arm view", File.ReadLines(Path.Combine(app.DataPath, "index.dat")).First());
		Assert.True(File.Exists(Path.Combine(app.DataPath, "Slot0")));

		Session restarted = app.Restart();
		// A changed view in the new session, so a load that restores the view can be told from one
		// that changes nothing.
		string[] turned = View(restarted.Run("click but1", "drag 300 400 400 400", "screen"));
		// The saved name now labels slot 0, drawn in gray.
		Assert.Contains("gui button 12 484 230 60 \"arm view\" color=gray", restarted.Run(Session.Option, "screen"));
		// Loading the empty slot 1 leaves the turned view as it was.
		Assert.Equal(turned, View(restarted.Run(Slot1, Load, Session.CloseBox, "screen")));

		string[] loaded = restarted.Run(Session.Option, Slot0, Load, Session.CloseBox, "screen");
		// Loading slot 0 restores the parts, the camera and the model rotation that were saved.
		Assert.Equal(View(saved), View(loaded));
		Assert.Contains(loaded, l => l.Contains("/Tibia L\" Transparency"));
	}

	[Fact]
	public void TheFlagIconSetsTheLanguageOfTheNextSelection()
	{
		Session app = Session.Overview();
		string[] panel = app.Run(Session.Flag, "screen");
		Assert.Contains("gui label 40 384 944 50 \"Choose your language\"", panel);

		// This lower choice picks German, which names the next selection and, after a restart, the
		// menu.
		app.Run("tap 140 698", Session.CloseBox);
		app.TapPart("Femur L");
		Assert.Contains("gui button 280 0 744 50 \"Oberschenkelknochen\"", app.Screen());
		Assert.Contains("text MenuCanvas/but2/Text \"Kopf\"", app.Restart().Screen());
	}

	[Fact]
	public void HelpShowsItsSectionsInTheChosenLanguage()
	{
		Session app = Session.Overview();

		string[] top = app.Run(Session.Help, "screen");
		Assert.Contains("gui label 12 434 1004 35 \"Touch controls\"", top);
		// Three upward drags scroll the help to its last section.
		string[] bottom = app.Run("drag 500 740 500 440", "drag 500 740 500 440", "drag 500 740 500 440", "screen");
		Assert.Contains(bottom, l => l.EndsWith("\"Group Selection\""));
		// Closing the help leaves no window on screen.
		Assert.DoesNotContain(app.Run(Session.CloseBox, "screen"), l => l.StartsWith("gui window"));

		// Switches to Spanish before opening help again.
		app.Run(Session.Flag, "tap 140 628", Session.CloseBox, Session.Help);
		Assert.Contains(app.Screen(), l => l.EndsWith("\"Selección de grupos\""));
	}
}
