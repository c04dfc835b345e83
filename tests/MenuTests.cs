/*
 * Each test runs a fresh host process on a script of player commands and checks its printed text.
 * Host.Shown takes an object's last line, which is the state at the script's end, while searches
 * over all lines catch earlier states that later lines replace.
 */
using System.Linq;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuPlaysMusicAndItsButtonsWork()
	{
		string output = Host.Run("show bgS", "click rate", "click more", "click play");
		Assert.Contains("sound playing", Host.Shown(output, "bgS"));
		Assert.Contains("ads: RateUs", output);
		Assert.Contains("url: https://play.google.com/store/apps/developer?id=ExampleStudio", output);
		// EndsWith fixes the order: the play click's load of scene 1 and the ad call printed after
		// it are the last output.
		Assert.EndsWith("loaded 1\nads: InitializeAdmobInterstitial\n", output);
	}

	[Fact]
	public void EscapeBringsTheQuitPromptNoSendsItBackYesQuits()
	{
		string output = Host.Run("key escape", "wait 1.6", "show pop", "show play", "show rate", "click play",
			"click No", "wait 1.6", "show pop", "show play", "show rate", "key escape", "wait 1.6", "click Yes", "show pop");
		string[] lines = output.Split('\n');
		// Searched over all lines, as later shows print these objects again: this finds the state
		// while the prompt is up.
		Assert.Contains(lines, l => l.StartsWith("pop: active pos 0,0,0"));
		Assert.Contains(lines, l => l.StartsWith("play: ") && l.Contains("button disabled"));
		Assert.Contains(lines, l => l.StartsWith("rate: ") && l.Contains("button disabled"));
		// The click on play while the prompt is up loads nothing.
		Assert.DoesNotContain("loaded 1", output);
		// The output must end with quit, so the show pop after Yes adds no line and these last
		// lines come from the shows after No.
		Assert.StartsWith("pop: active pos 10.6,0,0", Host.Shown(output, "pop"));
		Assert.Contains("button enabled", Host.Shown(output, "play"));
		Assert.Contains("button enabled", Host.Shown(output, "rate"));
		Assert.EndsWith("quit\n", output);
	}

	[Fact]
	public void LockedLevelDoesNothingOpenOneLoadsItThroughTheLoadingScreen()
	{
		string output = Host.Run("load 1", "show Lock1", "show lock1Image", "click Lock1", "click Level1", "wait 1", "show slider", "wait 2");
		Assert.Contains("button locked", Host.Shown(output, "Lock1"));
		Assert.StartsWith("lock1Image: active", Host.Shown(output, "lock1Image"));
		// The locked click prints its message and loads nothing; the next line is the load from
		// the Level1 click.
		Assert.Contains("Lock1 is locked\nloaded 2\n", output);
		Assert.Contains("value 0.36", Host.Shown(output, "slider"));
		Assert.EndsWith("ads: ShowAdmobInterstitial\nloaded 3\n", output);
	}

	[Fact]
	public void LoadingWithNoLevelChosenLoadsNothing()
	{
		string output = Host.Run("load 2", "wait 3");
		Assert.EndsWith("loaded 2\nlog: else\nads: ShowAdmobInterstitial\n", output);
	}

	[Fact]
	public void EachMopEntryFadesTheSpotAndOnceGoneTheNextEntryDisablesIt()
	{
		var commands = new System.Collections.Generic.List<string> { "load 4", "move MopCollider 0 0", "show spot1", "show spot2" };
		for (int i = 0; i < 14; i++)
			commands.AddRange(new[] { "move MopCollider 20 20", "move MopCollider 0 0" });
		commands.AddRange(new[] { "show spot1", "move MopCollider 20 20", "move MopCollider 0 0", "show spot1" });
		string output = Host.Run(commands.ToArray());
		string[] spot1 = output.Split('\n').Where(l => l.StartsWith("spot1: ")).ToArray();
		// One entry lowers alpha from 1 to 0.93, a step of 0.07, while spot2 stays at 1.
		Assert.Equal(0.93f, Host.Alpha(spot1[0]), 3);
		Assert.Equal(1f, Host.Alpha(Host.Shown(output, "spot2")));
		// After fifteen entries alpha is 1 - 15 × 0.07 = -0.05 and the collider is still on; the
		// sixteenth entry turns it off and leaves alpha unchanged.
		Assert.Equal(-0.05f, Host.Alpha(spot1[1]), 3);
		Assert.Contains("collider enabled", spot1[1]);
		Assert.Equal(-0.05f, Host.Alpha(spot1[2]), 3);
		Assert.Contains("collider disabled", spot1[2]);
	}

	[Fact]
	public void FinalSceneOpensTheDoorsWalksOffAndBringsTheButtons()
	{
		string output = Host.Run("load 9", "wait 0.6", "show D1", "show D2", "show CharacterBack", "wait 6", "show Ch",
			"wait 1.6", "show Home", "show Reply", "show Rate", "show Particle4", "click Rate", "click Home", "load 9", "click Reply");
		Assert.StartsWith("D1: active pos -1.33,", Host.Shown(output, "D1"));
		Assert.StartsWith("D2: active pos 1.51,", Host.Shown(output, "D2"));
		Assert.Contains("animator enabled CharacterBack1", Host.Shown(output, "CharacterBack"));
		Assert.StartsWith("Ch: inactive", Host.Shown(output, "Ch"));
		Assert.StartsWith("Home: active pos -1.89,-2.1,", Host.Shown(output, "Home"));
		Assert.StartsWith("Reply: active pos -0.22,-2.1,", Host.Shown(output, "Reply"));
		Assert.StartsWith("Rate: active pos 1.52,-2.1,", Host.Shown(output, "Rate"));
		Assert.Contains("particles playing", Host.Shown(output, "Particle4"));
		Assert.Contains("ads: ShowChartboost", output);
		// Rate, Home and Reply print in click order; load 9 reopens the final scene between Home
		// and Reply.
		Assert.EndsWith("ads: RateUs\nloaded 0\nloaded 9\nloaded 1\nads: InitializeAdmobInterstitial\n", output);
	}
}
