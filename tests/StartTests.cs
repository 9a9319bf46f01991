/*
 * Runs the whole program on the play.txt script with console output captured, then checks the
 * transcript for the title screen, the move to the tutorial, the tutorial's stat screen and the
 * next level.
 */
using System;
using System.IO;
using Xunit;

public class StartTests
{
	[Fact]
	public void PlayWalksFromTheTitleScreenToTheStatScreen()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Program.Run(new StreamReader("play.txt"));
		}
		finally
		{
			// Restoring in finally means a failing run cannot leave Console writing into the
			// buffer.
			Console.SetOut(console);
		}
		string text = output.ToString();
		int splash = text.IndexOf("> frames 170\nlevel 0 \"startMenu\"\nGUI:\n(nothing)\n> frames 10\nGUI:\nButton \"Start Game\"");
		Assert.True(splash >= 0, text);
		Assert.Contains("> click Start Game\nlevel 1 \"tutorial\"", text);
		// The last tutorial box is used, so the stat lines are searched only after it.
		int stats = text.LastIndexOf("Box \"tutorial\"");
		Assert.True(stats > splash);
		foreach (string line in new[] { "Collectibles:1/1", "Invisible Platforms:1/1", "Shots Fired:1", "Deaths:1", "Continue" })
			Assert.Contains(line, text.Substring(stats));
		Assert.Contains("level 2 \"Baby Steps\"", text);
	}
}
