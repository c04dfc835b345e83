using Xunit;

public class PastaTests
{
	// Each item dropped on its place, in order; Stove, and later the fry pan on it, stand at -1.85 -1.3.
	static readonly string[] level =
	{
		"load 5", "wait 0.5", "drag Lighter -1.85 -1.3", "wait 1.2", "drag Pan -1.85 -1.3", "wait 1.2", "drag Jug -1.85 -1.3",
		"wait 8.5", "drag Bowl -1.85 -1.3", "wait 3.5", "show Bowl", "wait 5.5", "show plate", "show Steam",
		"drag Pan 3.09 -1.5", "wait 8.5", "show BG2",
		"drag FryPan -1.85 -1.3", "wait 1.2", "drag Oil -1.85 -1.3", "wait 6.5", "drag B5 -1.85 -1.3", "wait 6.5",
		"drag plate -1.85 -1.3", "wait 3.5", "drag B1 -1.85 -1.3", "wait 6.5", "drag B2 -1.85 -1.3", "wait 6.5",
		"drag B3 -1.85 -1.3", "wait 6.5", "drag B4 -1.85 -1.3", "wait 7", "drag Katchup -1.85 -1.3", "wait 7.5",
		// A short stir: the spoon stays where it is let go, and the plate does not come.
		"drag Spoon -1.85 -1.3 -1.45 -1.3", "wait 2", "show Spoon", "show Fplate",
		"drag Spoon -1.45 -1.3 -2.25 -1.3 -1.45 -1.3 -2.25 -1.3 -1.45 -1.3 -2.25 -1.3 -1.45 -1.3", "wait 2",
		"drag FryPan 2.41 -1.7", "wait 11.5", "show AnimationP", "show AnimationP2", "show PastaL2", "show PastaL3", "show Next",
		"show in13", "show in1", "show in5", "show in8", "show in10", "click Next",
	};

	[Fact]
	public void EachDropOnItsPlacePlaysTheLevelToTheFinalScene()
	{
		string output = Host.Run(level);
		// The last of the seven pasta pieces ran BRotateBack, once: the bowl turns back evenly from 101 degrees, and
		// plateCome brought the plate and stopped the steam.
		Assert.Contains("rot 52.18", Host.Shown(output, "Bowl"));
		Assert.StartsWith("plate: active pos 3.09,-1.5,", Host.Shown(output, "plate"));
		Assert.Contains("particles stopped", Host.Shown(output, "Steam"));
		Assert.StartsWith("BG2: active", Host.Shown(output, "BG2"));
		Assert.StartsWith("Spoon: active pos -1.45,-1.3,", Host.Shown(output, "Spoon"));
		Assert.DoesNotContain("pos 2.41,-1.7", Host.Shown(output, "Fplate"));
		Assert.Equal(0f, Host.Alpha(Host.Shown(output, "AnimationP")));
		Assert.Equal(1f, Host.Alpha(Host.Shown(output, "AnimationP2")));
		Assert.Equal(0f, Host.Alpha(Host.Shown(output, "PastaL2")));
		Assert.Equal(1f, Host.Alpha(Host.Shown(output, "PastaL3")));
		Assert.StartsWith("Next: active pos 3.5,-2.33,", Host.Shown(output, "Next"));
		// B5, B1, B2, B3 and B4 each poured their own ingredients.
		foreach (string poured in new[] { "in13", "in1", "in5", "in8", "in10" })
			Assert.Equal(0f, Host.Alpha(Host.Shown(output, poured)));
		Assert.DoesNotContain("error", output);
		Assert.EndsWith("loaded 9\n", output);
	}

	[Fact]
	public void ADropOffItsPlaceSendsTheItemBackAndStartsNoStep()
	{
		string output = Host.Run("load 5", "wait 0.5", "show Lighter", "show Pan", "drag Lighter 5 5", "wait 1.5", "show Lighter", "show Pan");
		string[] lines = output.Split('\n');
		string before = System.Array.Find(lines, l => l.StartsWith("Lighter: "));
		Assert.Equal(before.Substring(0, before.IndexOf(" rot")), Host.Shown(output, "Lighter").Substring(0, before.IndexOf(" rot")));
		Assert.Equal(System.Array.Find(lines, l => l.StartsWith("Pan: ")), Host.Shown(output, "Pan"));
	}
}
