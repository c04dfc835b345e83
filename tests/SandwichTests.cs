/*
 * Three scripts play the sandwich scenes one at a time, each starting from its own load. Each
 * script ends with a click whose scene load ends the output, so together they follow scene 6 to
 * 10, 11 and then 12.
 */
using System.Collections.Generic;
using Xunit;

public class SandwichTests
{
	[Fact]
	public void ToastingBothBreadsReachesTheCookingScene()
	{
		string output = Host.Run("load 6", "wait 0.5", "drag bread 0 0", "wait 1.2", "show btn", "drag bread2 0 0", "wait 1.2", "show btn",
			"click btn", "wait 6", "show bread1a", "show bread2a", "drag bread1a 3 -1", "wait 0.2", "drag bread2a 3 -1", "wait 5",
			"show Next", "click Next");
		string[] lines = output.Split('\n');
		// Searched over all lines: btn is shown after each bread, and one of these lines must read
		// disabled.
		Assert.Contains(lines, l => l.StartsWith("btn: ") && l.Contains("button disabled"));
		Assert.Contains("sprite b1", Host.Shown(output, "bread1a"));
		Assert.Contains("sprite b1", Host.Shown(output, "bread2a"));
		Assert.StartsWith("Next: active pos 3.5,-2.33,", Host.Shown(output, "Next"));
		Assert.EndsWith("loaded 10\n", output);
	}

	[Fact]
	public void CookingTheMeatReachesTheDecoratingScene()
	{
		string output = Host.Run("load 10", "wait 0.5", "show kbab1", "drag Lighter 0 0", "wait 1.2", "drag Pan 0 0", "wait 0.2",
			"drag Oil 0 0", "wait 7.5", "drag kbab1 0 0", "wait 0.2", "drag salt 0 0", "wait 5", "drag paper 0 0", "wait 5",
			"show kbab1", "drag kbab1 -4 1", "wait 5", "show Next", "click Next");
		// Any line will do: the kbab1 shown before cooking has the raw sprite, and the last one
		// has the fried sprite.
		Assert.Contains("sprite meat", output);
		Assert.Contains("sprite fried-meat", Host.Shown(output, "kbab1"));
		Assert.StartsWith("Next: active pos 3.5,-2.33,", Host.Shown(output, "Next"));
		Assert.EndsWith("loaded 11\n", output);
	}

	[Fact]
	public void DecoratingWithSixItemsOpensLevelFiveInTheSelection()
	{
		// plate2 is shown before and after a click on G2 that comes before any item is placed.
		var commands = new List<string> { "load 11", "wait 1.2", "show plate2", "click G2", "wait 1.2", "show plate2" };
		// Each round clicks one of G1 to G6 and drags its item to 0 0.
		for (int i = 1; i <= 6; i++)
			commands.AddRange(new[] { "click G" + i, "wait 1.2", "drag item" + i + " 0 0", "wait 1.2" });
		commands.AddRange(new[] { "wait 5", "show Next", "show item6", "click Next", "show Lock4", "show lock4Image",
			"show Lock44", "click Lock4", "wait 3" });
		string output = Host.Run(commands.ToArray());
		// G2 is still disabled: the plate does not move.
		string plate = System.Array.Find(output.Split('\n'), l => l.StartsWith("plate2: "));
		Assert.Equal(plate, Host.Shown(output, "plate2"));
		Assert.StartsWith("item6: active pos 0,0,", Host.Shown(output, "item6"));
		Assert.StartsWith("Next: active pos 3.5,-2.33,", Host.Shown(output, "Next"));
		// Decorating with all six items leaves Lock4 usable and hides lock4Image and Lock44.
		Assert.Contains("button interactable", Host.Shown(output, "Lock4"));
		Assert.StartsWith("lock4Image: inactive", Host.Shown(output, "lock4Image"));
		Assert.StartsWith("Lock44: inactive", Host.Shown(output, "Lock44"));
		// Lock4 chooses level 5, which has no scene in this project.
		Assert.EndsWith("loaded 12: no scene of this project at this build index\n", output);
	}
}
