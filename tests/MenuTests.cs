/*
 * Checks the title screen and the pause and debug menus. The tests click GUI controls by their
 * text, read what the GUI recorded, and assert on the engine's state: loaded level, time scale,
 * cursor lock, screen size and the quit request. Most clicks go through Play.Click, which waits
 * two frames. Sliders are hit with GUI.Click at a point and then one frame.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TitleScreenWaitsForTheSplashThenStartGameLoadsLevelOne()
	{
		Levels.Start(0);
		// The menu appears between frame 174 and frame 176; before that nothing at all is drawn.
		Play.Frames(174);
		Assert.Empty(GUI.record);
		Play.Frames(2);
		foreach (string text in new[] { "Start Game", "Options", "Credits", "Quit Game" })
			Assert.True(Play.Shows(text), text);

		Play.Click("Start Game");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("Player"));
	}

	[Fact]
	public void TitleOptionsSetResolutionFullScreenAndSensitivityThenCreditsAndQuit()
	{
		Levels.Start(0);
		Play.Frames(176);
		Play.Click("Options");
		Play.Click("Resolution");
		Assert.True(Play.Shows("1920x1080") && Play.Shows("1600x900") && Play.Shows("1280x720"));
		// Picking a size closes the list, so the other sizes are gone from the record.
		Play.Click("1280x720");
		Assert.Equal((1280, 720), (Screen.width, Screen.height));
		Assert.False(Play.Shows("1920x1080"));

		// The full-screen toggle is found by its text, as these two clicks show: empty while off,
		// "[checkMark]" once on.
		Play.Click("");
		Assert.True(Screen.fullScreen);
		Play.Click("[checkMark]");
		Assert.False(Screen.fullScreen);

		// The slider runs 1 to 10 over 100 pixels; 4.6 reads as 5.
		GUI.Click(640 - 200 + 250 + 36, 360 - 200 + 210 + 5);
		// 640 and 360 above are half of the 1280 x 720 picked earlier. A raw click has none of
		// Play.Click's check that a control was there. One frame lets the slider take the value,
		// and its label then reads 5.
		Engine.Frame();
		Assert.True(Play.Shows("5"));

		Play.Click("Back");
		Play.Click("Credits");
		// The credits page is checked by a Development label only.
		Assert.Contains(GUI.record, l => l.StartsWith("Label") && l.Contains("Development"));
		Play.Click("Back");
		Play.Click("Quit Game");
		// Quit Game on the title screen sets the quit request at once, with no confirm page.
		Assert.True(Application.quit);
	}

	[Fact]
	public void EscapePausesAndResumeGameResumes()
	{
		Levels.Start(1);
		Play.Frames(1);
		// Escape stops time at 0, frees the cursor and shows seven entries.
		Play.Key(KeyCode.Escape);
		foreach (string text in new[] { "Options", "How To Play", "Restart Level", "Credits", "Resume Game", "Exit To Main Menu", "Quit Game" })
			Assert.True(Play.Shows(text), text);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Screen.lockCursor);

		Play.Click("Resume Game");
		// Resume takes the menu away, sets time back to 1 and locks the cursor again.
		Assert.False(Play.Shows("Pause Menu"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Screen.lockCursor);
	}

	[Fact]
	public void PauseOptionsSliderSetsTheLookSpeedAndPagesShowTheirTexts()
	{
		Levels.Start(1);
		Play.Frames(1);
		Play.Key(KeyCode.Escape);
		Play.Click("Options");
		// 1 + 0.6 x 9 = 6.4 on a 100 pixel slider at x 250 of the group.
		GUI.Click(312 + 250 + 60, 184 + 215);
		Engine.Frame();
		Play.Click("Back");
		Play.Click("How To Play");
		Assert.Contains(GUI.record, l => l.Contains("Controls: WASD for movement"));
		Play.Click("Back");
		Play.Click("Credits");
		Assert.Contains(GUI.record, l => l.Contains("Development"));
		Play.Click("Back");
		Play.Key(KeyCode.Escape);

		// With the menu closed, Mouse X of 1 for one frame turns the player 6.4 / 3.5 ≈ 1.83
		// degrees, against 5 / 3.5 at the start value used in PlayerTests. The quaternion's y is
		// sin(angle / 2) ≈ angle / 2 for so small a turn, so y x 2 x 180 / π gives degrees.
		Input.SetAxis("Mouse X", 1);
		Play.Frames(1);
		Assert.Equal(6.4f / 3.5f, Play.Find("Player").transform.rotation.y * 2 * 180 / System.MathF.PI, 2);
	}

	[Fact]
	public void PauseConfirmPagesRestartExitAndQuit()
	{
		Levels.Start(2);
		Play.Frames(1);
		Play.Key(KeyCode.Escape);
		Play.Click("Restart Level");
		// No returns to the pause menu's main page without reloading.
		Play.Click("No");
		Assert.True(Play.Shows("Pause Menu"));
		GameObject oldPlayer = Play.Find("Player");
		Play.Click("Restart Level");
		Play.Click("Yes");
		Assert.Equal(2, Application.loadedLevel);
		// The old Player is gone after the reload, and time runs again at 1.
		Assert.True(oldPlayer == null);
		Assert.Equal(1, Time.timeScale);

		Play.Frames(1);
		Play.Key(KeyCode.Escape);
		Play.Click("Quit Game");
		// Leaving a page open, the reopened menu starts on its main page.
		Play.Key(KeyCode.Escape);
		Play.Key(KeyCode.Escape);
		// The reopened menu is drawn in the frame after the second Escape.
		Play.Frames(1);
		Assert.True(Play.Shows("Exit To Main Menu"));
		Play.Click("Quit Game");
		Play.Click("Yes");
		// The game keeps running after the quit request and the confirm page stays up, so No can
		// still be clicked and goes back to the main page.
		Assert.True(Application.quit);

		Play.Click("No");
		Play.Click("Exit To Main Menu");
		Play.Click("Yes");
		// Exit To Main Menu asks too. Yes loads level 0 with time at 1 and the cursor free.
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Screen.lockCursor);
	}

	[Fact]
	public void MouseOverThePauseMenuPlaysTheHoverClip()
	{
		Levels.Start(1);
		Play.Frames(1);
		// SendMessage stands for the engine telling the menu object that the mouse is over it.
		Play.Find("Menu/PauseMenu").SendMessage("OnMouseEnter");
		Assert.Equal("menuHover", Play.Get<AudioSource>("Menu/PauseMenu").lastOneShot.name);
	}

	[Fact]
	public void DebugMenuLoadsAChosenLevelAndFreezesThePlayer()
	{
		Levels.Start(1);
		Play.Frames(1);
		Play.Key(KeyCode.BackQuote);
		// BackQuote opens the debug menu and frees the cursor. A second press closes it and locks
		// the cursor, and a third opens it again.
		Assert.False(Screen.lockCursor);
		Play.Click("Choose Level");
		Play.Key(KeyCode.BackQuote);
		Assert.True(Screen.lockCursor);
		Play.Key(KeyCode.BackQuote);
		Play.Frames(1);
		Assert.True(Play.Shows("Debug Menu"));

		Play.Touch("TutorialGun");
		Input.SetAxis("Vertical", 1);
		Play.Button("Fire1");
		// While the debug menu shows, forward input and Fire1 with the gun held do nothing: the
		// player stays at the origin and no bullet is made.
		Assert.Equal(Vector3.zero, Play.Find("Player").transform.position);
		Assert.Null(GameObject.Find("Bullet(Clone)"));
		Input.SetAxis("Vertical", 0);

		Play.Click("Choose Level");
		Play.Click("Levels");
		// The list runs in level order, from startMenu as 0 up to Bank Heist as 5, so Jump and
		// Dodge loads level 4.
		foreach (string text in new[] { "startMenu", "tutorial", "Baby Steps", "Bigger Baby Steps", "Jump and Dodge", "Bank Heist" })
			Assert.True(Play.Shows(text), text);
		Play.Click("Back");
		Play.Click("Choose Level");
		Play.Click("Jump and Dodge");
		Assert.Equal(4, Application.loadedLevel);
	}
}
