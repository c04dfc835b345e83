/*
 * Answers are typed as the player would, through Type: one key click for each character, then
 * Enter. One test gives the seven right answers in order. The other gives a wrong answer, an
 * over-long name and Backspace.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class TicketingTests
{
	/// <summary>A click on the key of each character, then on Enter.</summary>
	static IEnumerable<string> Type(string text, bool enter = true) =>
		text.Select(c => "click " + c).Concat(enter ? new[] { "click Enter" } : new string[0]);

	[Fact]
	public void TheSevenAnswersInOrderBringNextWhichLoadsTheFinalScene()
	{
		var commands = new List<string> { "load 3" };
		foreach (string answer in new[] { "BrameFen", "AB123456", "14C", "BrameFen", "Paris", "23", "450" })
			commands.AddRange(Type(answer));
		commands.AddRange(new[] { "show word6", "show word7", "wait 5.5", "show Next", "show Ticket", "click Next" });
		string output = Host.Run(commands.ToArray());
		// After the seventh answer word6 is hidden and word7 is shown.
		Assert.StartsWith("word6: inactive", Host.Shown(output, "word6"));
		Assert.StartsWith("word7: active", Host.Shown(output, "word7"));
		Assert.Contains("log:  Price done & End Robin :p", output);
		Assert.StartsWith("Next: active pos 3.5,-2.33,", Host.Shown(output, "Next"));
		Assert.Equal(0f, Host.Alpha(Host.Shown(output, "Ticket")));
		Assert.EndsWith("loaded 9\n", output);
	}

	[Fact]
	public void WrongAnswerBackspaceAndTheTenLetterLimit()
	{
		var commands = new List<string> { "load 3", "click Backspace" };
		// The passport number is no answer to the first question.
		commands.AddRange(Type("AB123456"));
		commands.AddRange(new[] { "show NameTxt", "show word1" });
		// Eleven letters are typed without Enter, and the field keeps ten, so Z is dropped; two
		// Backspace clicks then leave the eight letters of the name.
		commands.AddRange(Type("BrameFenXYZ", false));
		commands.AddRange(new[] { "show NameTxt", "click Backspace", "click Backspace", "show NameTxt", "click Enter", "show word1" });
		string output = Host.Run(commands.ToArray());
		string[] lines = output.Split('\n');
		string[] text = lines.Where(l => l.StartsWith("NameTxt: ")).ToArray();
		// No error appears even though the script opens with Backspace on a field with nothing
		// typed yet.
		Assert.DoesNotContain("error", output);
		// The wrong answer vibrates, shows Enter Again and keeps word1 active.
		Assert.Contains("vibrate", lines);
		Assert.Contains("text \"Enter Again\"", text[0]);
		Assert.StartsWith("word1: active", lines.First(l => l.StartsWith("word1: ")));
		Assert.Contains("text \"BrameFenXY\"", text[1]);
		Assert.Contains("text \"BrameFen\"", text[2]);
		// The step was left where it was: the name is still taken.
		Assert.StartsWith("word1: inactive", Host.Shown(output, "word1"));
	}
}
