/*
 * Checks that Translate gives a part's name and description in French, Spanish and German, and
 * that a part missing from its tables keeps its lowercased English name.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class BuildTests
{
	/// <summary>
	/// Nests the new part under a group and a system, as parts sit in the model.
	/// </summary>
	static GameObject Part(string system, string group, string name)
	{
		GameObject part = new GameObject(name);
		GameObject parent = new GameObject(group);
		parent.transform.parent = new GameObject(system).transform;
		part.transform.parent = parent.transform;
		return part;
	}

	[Fact]
	public void TranslateNamesAndDescribesBonesAndMusclesInEachLanguage()
	{
		// Opens an empty scene first, so the screen and preferences are set before Translate is
		// built.
		Player.Open(Path.GetTempPath(), 1024, 768);
		GameObject femur = Part("Skeletal", "Lower limb", "Femur L");
		GameObject biceps = Part("Muscular", "Arm L", "Biceps brachii (long head) L");
		Translate translate = new Translate();

		Assert.Equal("fémur", translate.TranslateName(femur, (int)LANG.FR)[0]);
		Assert.Equal("fémur", translate.TranslateName(femur, (int)LANG.SP)[0]);
		Assert.Equal("Oberschenkelknochen", translate.TranslateName(femur, (int)LANG.DE)[0]);
		Assert.Contains("cuisse", translate.TranslateName(femur, (int)LANG.FR)[1]);
		Assert.Equal("biceps brachial", translate.TranslateName(biceps, (int)LANG.FR)[0]);
		Assert.Equal("bíceps braquial", translate.TranslateName(biceps, (int)LANG.SP)[0]);
		Assert.Equal("zweiköpfiger Armmuskel", translate.TranslateName(biceps, (int)LANG.DE)[0]);
		Assert.Contains("Ellenbogen", translate.TranslateName(biceps, (int)LANG.DE)[1]);
		Assert.Equal("Kaumuskel", translate.TranslateQuizName("Masseter", 1, (int)LANG.DE));
		// A spleen filed under Muscular has no entry, so the name stays lowercase English and the
		// description is the not-available text.
		Assert.Equal(new[] { "spleen", "information is not available!" }, translate.TranslateName(Part("Muscular", "Abdomen", "Spleen"), (int)LANG.FR));
	}
}
