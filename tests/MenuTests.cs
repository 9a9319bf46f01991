using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void EscapePausesAndResumeGameResumes()
	{
		Levels.Start(1);
		Play.Frames(1);
		Play.Key(KeyCode.Escape);
		foreach (string text in new[] { "Options", "How To Play", "Restart Level", "Credits", "Resume Game", "Exit To Main Menu", "Quit Game" })
			Assert.True(Play.Shows(text), text);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Screen.lockCursor);

		Play.Click("Resume Game");
		Play.Frames(1);
		Assert.False(Play.Shows("Pause Menu"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Screen.lockCursor);
	}
}
