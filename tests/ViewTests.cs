/*
 * Checks touch in the 3D view from the overview: tapping parts to select and deselect, ignoring
 * taps on side icons, turning, zooming and panning. It also checks the group buttons, the fade,
 * hide and back icons, the spoken name and the exit icon.
 */
using System.Linq;
using Xunit;

public class ViewTests
{
	[Fact]
	public void ATapSelectsAPartAndASecondTapGivesItBack()
	{
		Session app = Session.Overview();

		app.TapPart("Femur L");
		string[] screen = app.Screen();
		// The top bar shows the part's two group levels, 140 pixels each, then its name across the
		// rest of the width.
		Assert.Contains("gui button 0 0 140 50 \"Appendicular\"", screen);
		Assert.Contains("gui button 140 0 140 50 \"Lower limb\"", screen);
		Assert.Contains("gui button 280 0 744 50 \"Femur L\"", screen);
		Assert.Contains(" HighlightedMat ", app.Part("Femur L"));

		// A second tap on the selected part gives back its Skeletal material.
		app.TapPart("Femur L");
		Assert.Contains(" Skeletal ", app.Part("Femur L"));
		// A tap on empty space clears any highlight.
		app.Run("tap 100 600");
		Assert.DoesNotContain(app.Screen(), l => l.Contains("HighlightedMat"));
	}

	[Fact]
	public void ATapOnASideIconSelectsNoPartBehindIt()
	{
		Session app = new Session();
		// Zooms the region so the radius lies under the left side icons.
		app.Run("click but6", "pinch 1000 400 1000 500 24 400 24 500");
		Assert.StartsWith("part \"Anatomy/Skeletal/Appendicular/Upper limb/Radius R\" Skeletal 51 198 38 258", app.Part("Radius R"));

		// This point is on both the radius and the Setting icon, and only the panel opens.
		string[] panel = app.Run("tap 70 330", "screen");

		Assert.Contains("gui label 40 384 944 50 \"Setting\"", panel);
		Assert.DoesNotContain(panel, l => l.Contains("HighlightedMat"));
		// A tap on another point of the radius, off the icons, selects it.
		app.Run(Session.CloseBox, "tap 70 450");
		Assert.Contains(" HighlightedMat ", app.Part("Radius R"));
	}

	static string Line(string[] screen, string start)
	{
		return screen.First(l => l.StartsWith(start));
	}

	[Fact]
	public void OneFingerRotatesTwoFingersZoomAndPan()
	{
		Session app = Session.Overview();
		string femur = app.Part("Femur L");

		// A 100-pixel drag leaves the model at 45 degrees about y.
		string[] turned = app.Run("drag 300 400 400 400", "screen");
		Assert.Equal("model 0.00 45.00 0.00", Line(turned, "model"));
		Assert.NotEqual(femur, app.Part("Femur L"));
		// Spreading two fingers from 200 to 400 pixels apart moves the camera in from -5 to -3.5.
		Assert.Equal("camera 0.00 0.00 -3.50", Line(app.Run("pinch 400 400 600 400 300 400 700 400", "screen"), "camera"));
		// Closing them from 400 to 100 pixels apart moves it out to -8.
		Assert.Equal("camera 0.00 0.00 -8.00", Line(app.Run("pinch 300 400 700 400 450 400 550 400", "screen"), "camera"));
		// Moving both fingers 100 pixels together, with the same gap, pans the camera 0.1 up.
		Assert.Equal("camera 0.00 0.10 -8.00", Line(app.Run("pinch 400 300 600 300 400 400 600 400", "screen"), "camera"));
	}

	[Fact]
	public void TheGroupButtonsSelectTheGroupAndTheOneAbove()
	{
		Session app = Session.Overview();
		app.TapPart("Femur L");

		// The middle group button, Lower limb, selects both legs but not the arm bones.
		app.Run("tap 210 25");
		Assert.Contains(" HighlightedMat ", app.Part("Patella R"));
		Assert.Contains(" Skeletal ", app.Part("Humerus L"));

		app.TapPart("Femur L");
		// The first button, Appendicular, selects the level above, which takes in the arms but not
		// the skull.
		app.Run("tap 70 25");
		Assert.Contains(" HighlightedMat ", app.Part("Humerus L"));
		Assert.Contains(" Skeletal ", app.Part("Frontal"));
	}

	[Fact]
	public void SideIconsShowFadeHideAndResetTheSelection()
	{
		Session app = Session.Overview();
		string[] before = app.Screen();
		// Fade and Hide with nothing selected change nothing on screen.
		Assert.Equal(before, app.Run(Session.Fade, Session.Hide, "screen"));

		app.TapPart("Femur L");
		// Fade on a selected part gives it TransSelectMat, and deselecting turns that to
		// Transparency.
		app.Run(Session.Fade);
		Assert.Contains(" TransSelectMat ", app.Part("Femur L"));
		app.TapPart("Femur L");
		Assert.Contains(" Transparency ", app.Part("Femur L"));
		app.TapPart("Femur L");
		// Solid gives back the plain highlight.
		app.Run(Session.Solid);
		Assert.Contains(" HighlightedMat ", app.Part("Femur L"));
		app.TapPart("Tibia L");
		app.Run(Session.Hide);
		Assert.Null(app.Part("Tibia L"));

		// Back after a turn restores every material and hidden part and the overview's rotation.
		app.Run("drag 300 400 400 400", Session.Back);
		Assert.Contains(" Skeletal ", app.Part("Femur L"));
		Assert.Contains(" Skeletal ", app.Part("Tibia L"));
		Assert.Contains("model 0.00 180.00 0.00", app.Screen());
	}

	[Fact]
	public void TheSoundIconSaysTheSelectedPartInEnglishOnly()
	{
		Session app = Session.Overview();

		// Sound says only the English name, without side or head, through a single audio source.
		Assert.Equal(new[] { "sound select object" }, app.Run(Session.Sound));
		app.TapPart("Femur L");
		Assert.Equal(new[] { "sound femur" }, app.Run(Session.Sound));
		app.TapPart("Biceps brachii (long head) L");
		Assert.Equal(new[] { "sound biceps brachii" }, app.Run(Session.Sound));
		Assert.Single(UnityEngine.GameObject.Find("mainUI").GetComponentsInChildren<UnityEngine.AudioSource>());

		// Once another language is picked, the sound icon is gone.
		app.Run(Session.Flag, "tap 140 558", Session.CloseBox);
		Assert.DoesNotContain(app.Screen(), l => l.EndsWith("\"sound\""));
	}

	[Fact]
	public void TheExitIconGoesBackToTheMenu()
	{
		Session app = Session.Overview();
		app.Run("drag 300 400 400 400");

		// Exit returns to the menu and sets the model back to the overview's rotation after the
		// turn.
		string[] screen = app.Run(Session.Exit, "screen");

		Assert.Contains("text MenuCanvas/but1/Text \"Overview\"", screen);
		Assert.DoesNotContain(screen, l => l.StartsWith("gui "));
		Assert.Contains("model 0.00 180.00 0.00", screen);
	}
}
